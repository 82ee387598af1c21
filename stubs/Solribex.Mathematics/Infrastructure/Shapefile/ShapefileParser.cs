// Stand-in for the maker's mathematics library: reads a shapefile (.shp with its .dbf attributes) into features,
// handing the work to the served NetTopologySuite shapefile reader.
using System.IO;
using NetTopologySuite.Features;

namespace Solribex.Mathematics.Infrastructure.Shapefile
{
    public static class ShapefileParser
    {
        /// <summary>The features (geometry and attributes) of the shapefile; the streams are read to the end and closed.</summary>
        public static Feature[] ReadShapeFile(Stream shp, Stream dbf)
        {
            using (shp)
            using (dbf)
            {
                return NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shp, dbf);
            }
        }
    }
}
