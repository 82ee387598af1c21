using PropertyChanged;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao
{
    /// <summary>Informação do sistema: o número de série e a versão do software que o controlador informa.</summary>
    [AddINotifyPropertyChangedInterface]
    public class InformacaoDoSistemaViewModel : ModeloApresentacaoComVoltar<Void>
    {
        private readonly ControladorPulverizador controlador;

        public InformacaoDoSistemaViewModel(ControladorPulverizador controlador)
        {
            this.controlador = controlador;
        }

        public string NumeroDeSerie => controlador.NumeroDeSerie;

        public string VersaoDoSoftware => controlador.VersaoDoSoftware;
    }
}
