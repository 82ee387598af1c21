/*
 * Backs a Xamarin.Forms view that shows twelve actuator buttons, an operation summary (speed and
 * worked area), two dose or rate buttons and a tank popup menu. The constructor sets the view
 * model as binding context and calls back into it to fill the summary, build the dose or rate
 * buttons and show rates on them. Only after InitializeComponent does it build the tank popup,
 * which is anchored to an element declared in the XAML. Actuator taps toggle a section through the
 * view model, and Dispose releases both commands.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Mensagens;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using txt = Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao.ListaTextos;
using Rg.Plugins.Popup.Extensions;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Rg.Plugins.Popup.Pages;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoTransistor : ContentView, IDisposable
    {
        private readonly SynchronizedCommand comandoBtnOperacaoAtuadores;
        /// <summary>
        /// Stays null until the constructor's last step, so the context menu command must not run
        /// before construction finishes.
        /// </summary>
        private MenuContexto menuContexto;


        
        [Injectable]
        public ConteudoCentralOperacaoTransistor(ConteudoCentralOperacaoTransistorViewModel modeloApresentacao)
        {
            // Both assignments happen first because every helper below reads
            // ConteudoCentralOperacaoTransistorViewModel.
            BindingContext = ConteudoCentralOperacaoTransistorViewModel = modeloApresentacao;

            this.comandoBtnOperacaoAtuadores = new SynchronizedCommand(TaskBtnOperacaoAtuadores);

            this.Atuadores = new ObservableCollection<Atuador>();

            // Copies entries 0 through 11 (i - 1 for i = 1..12), so the view model's list needs at
            // least twelve actuators or indexing throws.
            for (int i = 1; i <= 12; i++)
            {
                this.Atuadores.Add(modeloApresentacao.Atuadores[i - 1]);
            }

            this.ComandoMenuContexto = new SynchronizedCommand(this.TaskPopUpMenuContexto);

            // These properties are plain auto-properties that raise no change notification, so
            // they are filled before InitializeComponent builds the XAML.
            this.CriarConteudoCentralOperacaoTransistorViewModel();
            // Both button factories are handed over. Each one writes the same two button
            // properties, so whichever the view model runs last decides the buttons.
            modeloApresentacao.CriarBotoesDaInstalacao(this.CriarBotoesInterativoSelecionavelDoseTeorica, this.CriarBotoesInterativoSelecionavelDoseReal);
            // Getters are passed instead of values so the view model reads whatever button models
            // the factories above left in the properties.
            modeloApresentacao.MostrarTaxaNosBotoes(() => BotaoDose1OrTaxaFixa, () => BotaoDose2OrTaxaVariada);
            

            InitializeComponent();

            // Must follow InitializeComponent because the popup is anchored to frameTanque, which
            // exists only after the XAML is loaded.
            this.CriarPopUpTanque();
        }

        public ICommand ComandoMenuContexto { get; }

        public ICommand BtnOperacaoAtuadores => this.comandoBtnOperacaoAtuadores;
        public ObservableCollection<Atuador> Atuadores { get; }
        public EstadosDoBotao OperacaoEstadoAtuadores { get; set; }
        public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose1OrTaxaFixa { get; set; }
        public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose2OrTaxaVariada { get; set; }

        /// <summary>
        /// Ignores sender and arguments and runs the command with a null parameter.
        /// </summary>
        internal void AbrirMenuContexto(object sender, EventArgs e)
        {
          
            ComandoMenuContexto.Execute(null);
        }

        /// <summary>
        /// The parameter is the tapped actuator. Any other object is ignored, and a completed task
        /// is returned because the toggle itself runs synchronously.
        /// </summary>
        public Task TaskBtnOperacaoAtuadores(object obj)
        {
            if(obj is Atuador atuador)
            {
                ConteudoCentralOperacaoTransistorViewModel.AlternarSecao(atuador);
            }

           

            return Task.CompletedTask;
            
        }

        private async Task TaskPopUpMenuContexto()
        {// garantir que seja sincrono para naob criar popups simulatneos
            await Navigation.PushPopupAsync(menuContexto).WithSync();
        }

        private void CriarPopUpTanque()
        {

            // The menu holds a single "Abastecer" entry wired to the view model's tank-filling
            // command.
            var itensMenuTanque = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(
                    ConteudoCentralOperacaoTransistorViewModel.ComandoEncherTanque,
                    "Abastecer", 
                    ""),
            


            };


            var modeloApresentacaoMenuTanque = new ModeloApresentacaoMenuContexto(itensMenuTanque, txt.OperacaoTanquePopUpTitulo, "");
            // The popup is positioned against frameTanque and then styled with fixed fonts, border
            // and margins.
            this.menuContexto = new Presentation.View.Layout.XamarinForms.Seletor.MenuContexto(modeloApresentacaoMenuTanque, frameTanque);
            this.menuContexto.AlinhamentoTitulo = AlinhamentoTexto.Centro;
            this.menuContexto.TamanhoFonteTitulo = 24;
            this.menuContexto.TamanhoFonteItem = 28;
            this.menuContexto.LarguraBorda = 1;
            this.menuContexto.RaioBorda = 5;
            //Algumas propriedades são configuraveis
            this.menuContexto.MargemDosItens = new Thickness(100, 15, 100, 15);
        }

        /// <summary>
        /// Binds the two buttons to the dose 1 and dose 2 commands with dose titles.
        /// </summary>
        private void CriarBotoesInterativoSelecionavelDoseTeorica()
        {
            BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel
                            (ConteudoCentralOperacaoTransistorViewModel.ComandoDoseReal1)
            { Titulo = txt.RootOperacaoDose1 };

            BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel
                (ConteudoCentralOperacaoTransistorViewModel.ComandoDoseReal2)
            { Titulo = txt.RootOperacaoDose2 };


        }

        /// <summary>
        /// Binds the same two buttons to the fixed-rate and variable-rate commands instead.
        /// </summary>
        private void CriarBotoesInterativoSelecionavelDoseReal()
        {
            BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel
                  (ConteudoCentralOperacaoTransistorViewModel.ComandoTaxaFixa)
            { Titulo = txt.RootOperacaoTaxaFixa };

            BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel
                (ConteudoCentralOperacaoTransistorViewModel.ComandoTaxaVariada)
            { Titulo = txt.RootOperacaoTaxaVariada };

        }

        private void CriarConteudoCentralOperacaoTransistorViewModel()
        {

            // Each summary entry pairs an icon path, built by inserting the file name into
            // Root.ImagePrefix, with a live view model value and its unit (km/h for speed, ha for
            // area).
            var itensNoBox = new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>
            {
                new ModeloApresentacaoDadoResumoOperacao(string.Format(Root.ImagePrefix, "icone_velocidade_verde.png"), ConteudoCentralOperacaoTransistorViewModel.Velocidade, "km/h"),
                new ModeloApresentacaoDadoResumoOperacao(string.Format(Root.ImagePrefix, "icone_area.png"), ConteudoCentralOperacaoTransistorViewModel.AreaTrabalhada, "ha")
            };

            ResumoOperacao = new ModeloApresentacaoResumoOperacao(new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>(itensNoBox));
            // The summary is handed to the view model so it can update what the box shows.
            ConteudoCentralOperacaoTransistorViewModel.MostrarNoResumo(ResumoOperacao);


        }

        public IModeloApresentacaoResumoOperacao ResumoOperacao { get; set; }
        public ConteudoCentralOperacaoTransistorViewModel ConteudoCentralOperacaoTransistorViewModel { get; set; }

        /// <summary>
        /// Re-raises a change for the view model property, and does nothing when the bindable
        /// object is another type.
        /// </summary>
        private static void OnConteudoCentralOperacaoTransistorViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ConteudoCentralOperacaoTransistor)?.OnPropertyChanged(nameof(ConteudoCentralOperacaoTransistorViewModel));
        }


        #region IDisposable Support

        public void Dispose()
        {
            // ComandoMenuContexto is typed as ICommand, so it is disposed only if the runtime
            // object implements IDisposable.
            this.comandoBtnOperacaoAtuadores.Dispose();
            (this.ComandoMenuContexto as IDisposable)?.Dispose();
        }

        #endregion


    }
}
