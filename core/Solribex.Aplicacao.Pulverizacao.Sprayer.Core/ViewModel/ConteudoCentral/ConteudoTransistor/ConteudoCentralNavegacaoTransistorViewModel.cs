using System.ComponentModel;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor
{
    /// <summary>
    /// O conteúdo central de navegação do Transistor com guia: o menu de vista do mapa, a bússola do tiro reto (aberta
    /// enquanto a guia a tem aberta; confirmar cria a linha no rumo atual, cancelar só a fecha) e a guia, cujas bandeiras
    /// o mapa de cada tela mostra ou oculta.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralNavegacaoTransistorViewModel : IModeloApresentacaoConteudoPrincipal
    {
        public ConteudoCentralNavegacaoTransistorViewModel(ModeloAplicacaoControladorVeiculoGuia modeloAplicacaoControladorVeiculoGuia)
        {
            ModeloAplicacaoControladorVeiculoGuia = modeloAplicacaoControladorVeiculoGuia;
            ComandoCancelarBussola = new SynchronizedCommand(() => FecharBussola(false));
            ComandoConfirmarBussola = new SynchronizedCommand(() => FecharBussola(true));
            MenuBussola = modeloAplicacaoControladorVeiculoGuia.BussolaAberta;
            ((INotifyPropertyChanged)modeloAplicacaoControladorVeiculoGuia).PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ModeloAplicacaoControladorVeiculoGuia.BussolaAberta))
                    MenuBussola = modeloAplicacaoControladorVeiculoGuia.BussolaAberta;
            };
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; }

        /// <summary>O botão que abre o menu de vista está à vista.</summary>
        public bool MenuVistaAbre { get; set; } = true;

        /// <summary>O menu de vista está aberto (com o botão que o fecha).</summary>
        public bool MenuVistaFecha { get; set; }

        /// <summary>A bússola do tiro reto está aberta.</summary>
        public bool MenuBussola { get; set; }

        public ICommand ComandoCancelarBussola { get; }

        public ICommand ComandoConfirmarBussola { get; }

        private void FecharBussola(bool confirmar)
        {
            MenuBussola = false;
            ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBussolaTiroRecto.Execute(confirmar);
        }
    }
}
