/*
 * A Xamarin Forms view for the ISOBUS operation screen, built around an injected view model. The
 * constructor copies the first twelve actuators into a local collection and builds the speed and
 * area summary, which it hands to the view model. It then lets the view model choose which pair of
 * dose or rate buttons to create, loads the XAML and builds the tank popup menu. Actuator taps go
 * through a synchronized command to the view model's section toggle, and the context-menu command
 * shows the tank popup. Dispose releases both commands.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus
        {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoIsoBus : ContentView, IDisposable
        {
        private readonly SynchronizedCommand comandoBtnOperacaoAtuadores;
        private MenuContexto menuContexto;

        [Injectable]
        public ConteudoCentralOperacaoIsoBus(ConteudoCentralOperacaoIsoBusViewModel modeloApresentacao)
            {
            // The view model is stored before any other step because the helper methods called
            // below read it through the ConteudoCentralOperacaoIsoBusViewModel property.
            BindingContext = ConteudoCentralOperacaoIsoBusViewModel = modeloApresentacao;
            comandoBtnOperacaoAtuadores = new SynchronizedCommand (TaskBtnOperacaoAtuadores, SynchronizationBehavior.Free, true);
            Atuadores = new ObservableCollection<Atuador>();
            // i runs from 1 to 12 and reads index i - 1, so positions 0 through 11 are copied. The
            // view model's Atuadores must hold at least twelve items, or the indexer fails.
            for (int i = 1; i <= 12; i += 1)
                {
                Atuadores.Add(modeloApresentacao.Atuadores[i - 1]);
                }
            ComandoMenuContexto = new SynchronizedCommand(TaskPopUpMenuContexto, SynchronizationBehavior.Free, true);
            CriarConteudoCentralOperacaoIsoBusViewModel();
            // Both creation methods are passed, and the view model decides which to run. The first
            // binds the buttons to ComandoDoseReal1 and ComandoDoseReal2. The second binds them to
            // ComandoTaxaFixa and ComandoTaxaVariada.
            modeloApresentacao.CriarBotoesDaInstalacao(CriarBotoesInterativoSelecionavelDoseTeorica, CriarBotoesInterativoSelecionavelDoseReal);
            // Lambdas are passed instead of values, so the view model reads the button properties
            // whenever it needs them. This lets it see the instances that either creation method
            // assigned.
            modeloApresentacao.MostrarTaxaNosBotoes(() => BotaoDose1OrTaxaFixa, () => BotaoDose2OrTaxaVariada);
            // The button and summary properties are filled before the XAML loads, so the first
            // bindings pick them up. CriarPopUpTanque comes after this call because it passes
            // frameTanque to the menu.
            InitializeComponent();
            CriarPopUpTanque();
            }

        public ICommand ComandoMenuContexto { get; }
        public ICommand BtnOperacaoAtuadores
            {
            get { return comandoBtnOperacaoAtuadores; }
            }

        public ObservableCollection<Atuador> Atuadores { get; }
        public EstadosDoBotao OperacaoEstadoAtuadores { get; set; }
        public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose1OrTaxaFixa { get; set; }
        public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose2OrTaxaVariada { get; set; }

        /// <summary>
        /// Pushes the menu built by CriarPopUpTanque, so it relies on the constructor having
        /// finished.
        /// </summary>
        private async Task  TaskPopUpMenuContexto()
            {
                await Navigation.PushPopupAsync(menuContexto, true).WithSync();
            }

        /// <summary>
        /// Any parameter that is not an Atuador is ignored. The toggle runs synchronously, so a
        /// completed task is returned.
        /// </summary>
        public Task TaskBtnOperacaoAtuadores(object obj)
            {
            if (obj is Atuador btAtuador)
                {
                ConteudoCentralOperacaoIsoBusViewModel.AlternarSecao(btAtuador);
                }
            return Task.CompletedTask;
            }

        /// <summary>
        /// Routes the event through the command, so opening the popup follows the same
        /// SynchronizedCommand path as a binding would.
        /// </summary>
        internal void AbrirMenuContexto(object sender, EventArgs e)
            {
            ComandoMenuContexto.Execute(null);
            }

        void CriarPopUpTanque()
            {
                ObservableCollection<IModeloApresentacaoItemMenu> listaItens = new ObservableCollection<IModeloApresentacaoItemMenu>();
                // The popup has a single item, which runs the view model's ComandoEncherTanque.
                listaItens.Add(new ModeloApresentacaoItemMenu(ConteudoCentralOperacaoIsoBusViewModel.ComandoEncherTanque, ListaTextos.OperacaoTanquePopUpEncher, ""));

                IModeloApresentacaoMenuContexto modeloMenu = new ModeloApresentacaoMenuContexto(listaItens, ListaTextos.OperacaoTanquePopUpTitulo, "");

                // The menu is anchored to frameTanque and centred on it.
                menuContexto = new MenuContexto(modeloMenu, frameTanque, PosicaoMenuContexto.Centro);
                menuContexto.AlinhamentoTitulo = AlinhamentoTexto.Centro;
                menuContexto.TamanhoFonteTitulo = 24;
                menuContexto.TamanhoFonteItem = 28;
                menuContexto.LarguraBorda = 1;
                menuContexto.RaioBorda = 5;

                menuContexto.MargemDosItens = new Thickness(100, 15, 100, 15);
            }

        void CriarBotoesInterativoSelecionavelDoseTeorica()
            {
            BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel(ConteudoCentralOperacaoIsoBusViewModel.ComandoDoseReal1, null, true)
                {
                Titulo = ListaTextos.RootOperacaoDose1
                };
            BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel(ConteudoCentralOperacaoIsoBusViewModel.ComandoDoseReal2, null, true)
                {
                Titulo = ListaTextos.RootOperacaoDose2
                };
            }

        void CriarBotoesInterativoSelecionavelDoseReal()
            {
            BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel(ConteudoCentralOperacaoIsoBusViewModel.ComandoTaxaFixa, null, true)
                {
                Titulo = ListaTextos.RootOperacaoTaxaFixa
                };
            BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel(ConteudoCentralOperacaoIsoBusViewModel.ComandoTaxaVariada, null, true)
                {
                Titulo = ListaTextos.RootOperacaoTaxaVariada
                };
            }


        private void CriarConteudoCentralOperacaoIsoBusViewModel()
            {
            // Each icon path comes from formatting Root.ImagePrefix with the file name. Each entry
            // pairs a view model value with its unit: speed in km/h and worked area in ha.
            ObservableCollection<IModeloApresentacaoDadoResumoOperacao> dadosOperacao = new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>
                {
                new ModeloApresentacaoDadoResumoOperacao(string.Format(System.Globalization.CultureInfo.CurrentCulture,Root.ImagePrefix, "icone_velocidade_verde.png"), ConteudoCentralOperacaoIsoBusViewModel.Velocidade, "km/h"),
                new ModeloApresentacaoDadoResumoOperacao(string.Format(System.Globalization.CultureInfo.CurrentCulture,Root.ImagePrefix, "icone_area.png"), ConteudoCentralOperacaoIsoBusViewModel.AreaTrabalhada, "ha"),
                };

            // The summary wraps a new collection built from dadosOperacao, rather than
            // dadosOperacao itself.
            ResumoOperacao = new ModeloApresentacaoResumoOperacao(new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>(dadosOperacao));
            ConteudoCentralOperacaoIsoBusViewModel.MostrarNoResumo(ResumoOperacao);

            }
        public IModeloApresentacaoResumoOperacao ResumoOperacao { get; set; }
        public ConteudoCentralOperacaoIsoBusViewModel ConteudoCentralOperacaoIsoBusViewModel { get; set; }

        /// <summary>
        /// When the bindable object is this view, raises a change notification for
        /// ConteudoCentralOperacaoIsoBusViewModel, so bindings to that property re-read it.
        /// </summary>
        static void OnConteudoCentralOperacaoIsoBusViewModelChanged(BindableObject bindable, object oldValue, object newValue)
            {
            if (bindable is ConteudoCentralOperacaoIsoBus conteudo)
                {
                conteudo.OnPropertyChanged(nameof(ConteudoCentralOperacaoIsoBusViewModel));
                }
            }

        /// <summary>
        /// The menu command is exposed as ICommand, so it is disposed only if it also implements
        /// IDisposable. The actuator command is disposed directly.
        /// </summary>
        public void Dispose()
            {
            comandoBtnOperacaoAtuadores.Dispose();
            (ComandoMenuContexto as IDisposable)?.Dispose();
            }
        }
    }
