// Stand-in for the maker's components library: the map that shows a loaded shapefile. A renderer is not rebuilt: it holds
// the shapes, the zoom and the centre, and writes them in a label (what a text host can show of the map).
using System.Collections.Generic;
using System.Globalization;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class ShapeUI : ContentView
    {
        private readonly List<Feature> shapes = new List<Feature>();
        private readonly Label descricao = new Label();

        public ShapeUI()
        {
            Content = descricao;
            Descrever();
        }

        /// <summary>The shapes on the map.</summary>
        public IReadOnlyList<Feature> Shapes => shapes;

        /// <summary>The scale: 1 at first, doubled by ZoomIn, halved by ZoomOut.</summary>
        public double Zoom { get; private set; } = 1;

        /// <summary>The point at the middle of the view (set by Centralize); null before.</summary>
        public Coordinate Center { get; private set; }

        public void Clear()
        {
            shapes.Clear();
            Center = null;
            Descrever();
        }

        public void LoadShapefile(IEnumerable<Feature> features)
        {
            shapes.AddRange(features);
            Descrever();
        }

        /// <summary>Centres the view on the middle of the shapes' bounding box.</summary>
        public void Centralize()
        {
            var caixa = new Envelope();
            foreach (var forma in shapes) caixa.ExpandToInclude(forma.Geometry.EnvelopeInternal);
            Center = caixa.IsNull ? null : caixa.Centre;
            Descrever();
        }

        public void ZoomIn()
        {
            Zoom *= 2;
            Descrever();
        }

        public void ZoomOut()
        {
            Zoom /= 2;
            Descrever();
        }

        private void Descrever() => descricao.Text = string.Format(CultureInfo.InvariantCulture, "{0} formas, zoom {1}{2}",
            shapes.Count, Zoom, Center == null ? "" : string.Format(CultureInfo.InvariantCulture, ", centro ({0}; {1})", Center.X, Center.Y));
    }
}
