// Stand-in for the maker's drawing library: the factory of the drawing screens and the speedometer drawn on one. There
// is no renderer here: nothing is drawn; the speedometer holds the speed it is given.
using PropertyChanged;

namespace Solribex.Drawing.Application.Screens.SinglePrecision
{
    /// <summary>Cria as telas de desenho (de precisão simples) dos componentes; aqui não há o que desenhar.</summary>
    public class SinglePrecisionScreenFactory
    {
    }

    [AddINotifyPropertyChangedInterface]
    public class VelocimetroComponent
    {
        public VelocimetroComponent(SinglePrecisionScreenFactory fabrica)
        {
            Fabrica = fabrica;
        }

        public SinglePrecisionScreenFactory Fabrica { get; }

        /// <summary>Velocidade mostrada (km/h).</summary>
        public double Velocidade { get; set; }
    }
}
