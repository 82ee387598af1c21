/*
 * Hosts a Xamarin.Forms content view over an injected view model. It copies the model's first
 * twelve actuators into a collection that tapping buttons toggle, and builds a speed and area
 * summary. It also builds two selectable buttons whose commands are chosen by the view model, and
 * a tank context menu popup. The summary and buttons are created before InitializeComponent so
 * XAML reads them when it loads, and the popup after it because it anchors to a XAML-named
 * element. Dispose releases the commands.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Rg.Plugins.Popup.Extensions;
using Solribex.Drawing.Application;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoPonteH : ContentView, IDisposable
    {
        /// <summary>
        /// Command exposed as BtnOperacaoAtuadores; it runs TaskBtnOperacaoAtuadores with the
        /// tapped parameter.
        /// </summary>
        private readonly SynchronizedCommand comandoBtnOperacaoAtuadores;
         private MenuContexto menuContexto;

         [Injectable]
         public ConteudoCentralOperacaoPonteH(ConteudoCentralOperacaoPonteHViewModel modeloApresentacao)
         {
             // The same instance becomes both the BindingContext and the
             // ConteudoCentralOperacaoPonteHViewModel property used by the helper methods below.
             BindingContext = this.ConteudoCentralOperacaoPonteHViewModel = modeloApresentacao;
             comandoBtnOperacaoAtuadores=new SynchronizedCommand(TaskBtnOperacaoAtuadores, SynchronizationBehavior.Skip, true);
             Atuadores = new ObservableCollection<Atuador>();
             // Copies indices 0 to 11, so the view model's Atuadores must hold at least twelve
             // entries; any beyond the twelfth are not shown here.
             for (int i = 1; i <= 12; i++)
             {
                 Atuadores.Add(modeloApresentacao.Atuadores[i - 1]);
             }


             ComandoMenuContexto=new SynchronizedCommand(TaskPopUpMenuContexto, SynchronizationBehavior.Skip, true);

             CriarConteudoCentralOperacaoPonteHViewModel();
             // Both factories are handed over and the view model decides which to call; each one
             // assigns both button properties, so the choice fixes whether the buttons carry dose
             // commands or fixed and variable rate commands.
             modeloApresentacao.CriarBotoesDaInstalacao(CriarBotoesInterativoSelecionavelDoseTeorica, CriarBotoesInterativoSelecionavelDoseReal);
             // Getters are passed instead of values, so the view model reads whichever button
             // models the factory above has just assigned.
             modeloApresentacao.MostrarTaxaNosBotoes(() => BotaoDose1OrTaxaFixa, () => BotaoDose2OrTaxaVariada);

             // The properties set above are plain auto-properties that raise no change
             // notification, so they must be filled before XAML binds to them.
             InitializeComponent();
             // Must follow InitializeComponent: frameTanque is a XAML-named field that is only
             // assigned there.
             CriarPopUpTanque();
         }

         private async Task TaskPopUpMenuContexto()
         {
             // Pushes the same menu instance built in CriarPopUpTanque on every call.
             await Navigation.PushPopupAsync(menuContexto).WithSync();
         }
         public ICommand BtnOperacaoAtuadores => comandoBtnOperacaoAtuadores;

         public ICommand ComandoMenuContexto { get; }

         public ObservableCollection<Atuador> Atuadores{ get; }
         public EstadosDoBotao OperacaoEstadoAtuadores { get; set; }

         public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose1OrTaxaFixa { get; set; }
         public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose2OrTaxaVariada { get; set; }

         /// <summary>
         /// Routes the event through ComandoMenuContexto so repeated opens go through the same
         /// synchronized command as the binding.
         /// </summary>
         internal void AbrirMenuContexto(object sender, EventArgs e)
         {
             ComandoMenuContexto.Execute(null);
         }

         #region Task

        /// <summary>
        /// Parameters that are not an Atuador, null included, are ignored; the work is synchronous,
        /// so a completed task is returned.
        /// </summary>
        public Task TaskBtnOperacaoAtuadores(object obj)
        {
            if (obj is Atuador atuador)
            {
                ConteudoCentralOperacaoPonteHViewModel.AlternarSecao(atuador);
            }
            
            return Task.CompletedTask;
        }
        


        #endregion

        private void CriarPopUpTanque()
        {
            var listaItensMenu = new ObservableCollection<IModeloApresentacaoItemMenu>();
            // The menu's only item runs the view model's ComandoEncherTanque.
            listaItensMenu.Add(new ModeloApresentacaoItemMenu(ConteudoCentralOperacaoPonteHViewModel.ComandoEncherTanque, "Abastecer", ""));
            var modeloMenu = new ModeloApresentacaoMenuContexto(
                listaItensMenu,
                ListaTextos.OperacaoTanquePopUpTitulo,
                "");

            // The popup is positioned relative to frameTanque at its top centre.
            menuContexto = new MenuContexto(modeloMenu, frameTanque, PosicaoMenuContexto.TopCenter);
            menuContexto.AlinhamentoTitulo = AlinhamentoTexto.Center;
            menuContexto.TamanhoFonteTitulo = 24;
            menuContexto.TamanhoFonteItem = 28;
            menuContexto.LarguraBorda = 1;
            menuContexto.RaioBorda = 5;
            menuContexto.MargemDosItens = new Thickness(100,15,100,15);
        }

         /// <summary>
         /// Both buttons start selected and are bound to ComandoDoseReal1 and ComandoDoseReal2,
         /// titled with the dose 1 and dose 2 texts.
         /// </summary>
         private void CriarBotoesInterativoSelecionavelDoseTeorica()
         {
             BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel(
                 ConteudoCentralOperacaoPonteHViewModel.ComandoDoseReal1,
                 selecionado: true)
             {
                 Titulo = ListaTextos.RootOperacaoDose1
             };

             BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel(
                 ConteudoCentralOperacaoPonteHViewModel.ComandoDoseReal2,
                 selecionado: true)
             {
                 Titulo = ListaTextos.RootOperacaoDose2
             };
         }
         
         /// <summary>
         /// Same shape as the dose buttons, but bound to the fixed-rate and variable-rate commands
         /// with their titles.
         /// </summary>
         private void CriarBotoesInterativoSelecionavelDoseReal()
         {
             BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel(
                 ConteudoCentralOperacaoPonteHViewModel.ComandoTaxaFixa,
                 selecionado: true)
             {
                 Titulo = ListaTextos.RootOperacaoTaxaFixa
             };

             BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel(
                 ConteudoCentralOperacaoPonteHViewModel.ComandoTaxaVariada,
                 selecionado: true)
             {
                 Titulo = ListaTextos.RootOperacaoTaxaVariada
             };
         }

         private void CriarConteudoCentralOperacaoPonteHViewModel()
         {
             // Two summary rows: speed in km/h and worked area in ha, each icon path produced by
             // formatting Root.ImagePrefix with the file name.
             var itensResumoOperacao = new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>()
             {
                 new ModeloApresentacaoDadoResumoOperacao(
                     string.Format(Root.ImagePrefix, "icone_velocidade_verde.png"),
                     ConteudoCentralOperacaoPonteHViewModel.Velocidade,
                     "km/h"),
                 new ModeloApresentacaoDadoResumoOperacao(
                     string.Format(Root.ImagePrefix, "icone_area.png"),
                     ConteudoCentralOperacaoPonteHViewModel.AreaTrabalhada,
                     "ha"),
             };

             // The rows are copied into a new ObservableCollection before being wrapped.
             ResumoOperacao = new ModeloApresentacaoResumoOperacao(new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>(itensResumoOperacao));
             // Gives the summary to the view model, which can then update the displayed values.
             ConteudoCentralOperacaoPonteHViewModel.MostrarNoResumo(ResumoOperacao);
         }

         public IModeloApresentacaoResumoOperacao ResumoOperacao { get; set; }

         public ConteudoCentralOperacaoPonteHViewModel ConteudoCentralOperacaoPonteHViewModel { get; set; }

         /// <summary>
         /// Has a BindableProperty change-callback signature; it acts only when the bindable is
         /// this view and then raises PropertyChanged for the view model property.
         /// </summary>
         private static void OnConteudoCentralOperacaoPonteHViewModelChanged(BindableObject bindable,
             object oldValue,
             object newValue)
         {
             if (bindable is ConteudoCentralOperacaoPonteH view)
                 view.OnPropertyChanged(nameof(ConteudoCentralOperacaoPonteHViewModel));
         }
         
         
        /// <summary>
        /// ComandoMenuContexto is typed as ICommand, so it is disposed only when its instance
        /// implements IDisposable.
        /// </summary>
        public void Dispose()
        {
            comandoBtnOperacaoAtuadores.Dispose();
            (ComandoMenuContexto as IDisposable)?.Dispose();
        }
    }
}
