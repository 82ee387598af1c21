// Stand-in for the maker's components: the machine map (shapes of the field and the vehicle). A renderer, so no
// drawing here: it holds the zoom, the modes and whether the images (flags) are shown, as it is told.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms.Maquina.Components
{
    public class MapaShapeMaquinaUI : ContentView
    {
        /// <summary>Quanto cada ZoomIn/ZoomOut multiplica/divide o zoom.</summary>
        public const double PassoZoom = 2;

        public double Zoom { get; private set; } = 1;

        private bool navigationMode;
        private bool perspectiveMode;

        /// <summary>O mapa segue o veículo (navegação) em vez de ficar parado; deixa a vista aérea.</summary>
        public bool NavigationMode { get => navigationMode; set { navigationMode = value; Aerea = false; } }

        /// <summary>Vista em perspectiva (3D) em vez de plana (2D); deixa a vista aérea.</summary>
        public bool PerspectiveMode { get => perspectiveMode; set { perspectiveMode = value; Aerea = false; } }

        /// <summary>Vista de cima, centrada no veículo (até o próximo modo).</summary>
        public bool Aerea { get; private set; }

        public bool ImagensVisiveis { get; private set; } = true;

        public void ZoomIn() => Zoom *= PassoZoom;

        public void ZoomOut() => Zoom /= PassoZoom;

        public void VistaAerea()
        {
            NavigationMode = false;
            PerspectiveMode = false;
            Aerea = true;
        }

        public void HideShowAllImages(bool ocultar) => ImagensVisiveis = !ocultar;
    }
}
