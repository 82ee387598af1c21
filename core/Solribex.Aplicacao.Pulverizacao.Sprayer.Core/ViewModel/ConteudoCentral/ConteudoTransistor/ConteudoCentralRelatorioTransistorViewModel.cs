using System.ComponentModel;
using System.Globalization;
using PropertyChanged;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor
{
    /// <summary>O conteúdo central de relatório do Transistor: o que a operação registrou no aparelho (área, volume aplicado, tempo aplicando).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralRelatorioTransistorViewModel : IModeloApresentacaoConteudoPrincipal
    {
        private readonly ControladorPulverizador controlador;

        public ConteudoCentralRelatorioTransistorViewModel(ControladorPulverizador controlador)
        {
            this.controlador = controlador;
            ((INotifyPropertyChanged)controlador).PropertyChanged += (s, e) => Atualizar();
            Atualizar();
        }

        /// <summary>Área aplicada (ha).</summary>
        public string AreaAplicada { get; private set; }

        /// <summary>Volume aplicado (L).</summary>
        public string VolumeAplicado { get; private set; }

        /// <summary>Tempo aplicando, com a aplicação ligada (horas:minutos:segundos).</summary>
        public string TempoAplicando { get; private set; }

        private void Atualizar()
        {
            AreaAplicada = FormatoBrasileiro.Numero(controlador.AreaAplicada / 10_000, 2);
            VolumeAplicado = FormatoBrasileiro.Numero(controlador.VolumeAplicado, 1);
            TempoAplicando = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:mm\\:ss}",
                (int)controlador.TempoAplicando.TotalHours, controlador.TempoAplicando);
        }
    }
}
