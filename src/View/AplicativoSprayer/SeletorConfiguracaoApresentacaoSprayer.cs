/*
 * Runs a Xamarin.Forms page for a sprayer configuration model (TConfig): a six-icon status bar, a
 * fixed left bar of screen groups, and a right bar whose buttons are swapped whenever the current
 * screen or a submenu changes. The constructor builds every button once into fields. Each menu
 * method then packs those same instances into a list that replaces the right bar's contents.
 * RunAsync subscribes to the model and, when a controller exists, to the controller and the guide,
 * so their changes reach the icons and toggle buttons. Finish and FinishWithError remove those
 * subscriptions before handing control back to the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Collections;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    /// <summary>
    /// TConfig must be both a sprayer configuration and a sprayer selector model, so one reference
    /// reaches ConteudoAtual, Seletor.Guia, the controller and every button command. Many buttons
    /// are created only when the model is SeletorPulverizacaoTransistorVeiculoGuia or
    /// SeletorPulverizacaoPonteHVeiculoGuia. For any other model those fields stay null and show up
    /// as empty slots in the menus that list them.
    /// </summary>
    public abstract class SeletorConfiguracaoApresentacaoSprayer<TConfig> : ContentPage, PresenterBase<TConfig, SessaoDoDispositivo, Void>, IDisposable, PresenterHandle, IModeloApresentacaoSeletor
        where TConfig : Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer.ConfiguracaoSprayer, ISeletorModeloApresentacaoSprayer
    {
        /// <summary>
        /// Composite format whose {0} receives an image file name, giving the dotted identifier
        /// used for every icon and button image, e.g. "icone_sair.png" becomes
        /// "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_sair.png".
        /// </summary>
        private const string ImagePrefix = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.{0}";
        /// <summary>
        /// Positions matter: ModuloOnPropertyChanged writes to entries by index, 3 being the
        /// icone_radio set and 5 the icone_satelite set, in the order CriarBarraStatus adds them.
        /// Inserting or reordering icons there shifts which icon those indexes drive.
        /// </summary>
        SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> iconeBarraStatus;

        /// <summary>
        /// Occupies the last slot of every right-bar menu except the all-empty one. It is created
        /// only for the two selector types, so it is null for other models, and Dispose uses a
        /// null-conditional call on it.
        /// </summary>
        private ModeloApresentacaoBotaoPower botaoPowerSprayer;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoRealinhar;
        /// <summary>
        /// The selectable buttons (Relatorio, Navegacao, Operacao, Configuracao) live in the left
        /// group bar and are created for every model, each bound to one of the model's Exibir
        /// commands.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoRelatorio;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoNavegacao;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoOperacao;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoConfiguracao;

        private ModeloApresentacaoBotaoInterativoBiFasico botaoSair;

        private ModeloApresentacaoBotaoInterativoBiFasico botaoExibirTrabalho;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoBandeira;

        private ModeloApresentacaoBotaoInterativoBiFasico botaoTipoLinhaGuia;
        /// <summary>
        /// One Back button serves every submenu, because each submenu method overwrites its Comando
        /// on entry. Submenus of a line type point back to ExibirMenuTipoDeLinhas. The line-type,
        /// border and flag menus point back to CriarBarraDireitaNavegacaoSprayer, which gives a
        /// two-level return path.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoBiFasico botaoVoltar;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCriarBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoRetaAb;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoBussola;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoAlinharTiroReto;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCurvaAb;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCurvaLivre;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoTiroReto;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoPontoA;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoTesoura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoMargemBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoReajustar;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoPontoB;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoRealinharBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoGravarCurvaLivre;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoOcultarBandeira;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoOcultarBordadura;

        private ModeloApresentacaoBotaoInterativo botaoCriarBandeira;

        private ModeloApresentacaoBotaoInterativoBiFasico botaoApagarLinhaTiroReto;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoGerenciarABCurva;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoGerenciarABReta;
        /// <summary>
        /// Stored before CriarBarraStatus runs, because that method hands it to the status bar
        /// model.
        /// </summary>
        private readonly SynchronizationContext synchronizationContext;

        /// <summary>
        /// Observable, so views bound to it see each AdicionarItemTelaLog and LimparTelaLog as it
        /// happens. Whether the log is shown is kept apart in TelaLogVisivel.
        /// </summary>
        public ObservableCollection<IItemLog> ItemsTelaLog { get; } = new ObservableCollection<IItemLog>();

    /// <summary>
    /// The order of steps matters. The model and the context must be set first. The buttons must
    /// exist before any bar is built, since bars copy the field values at that moment. The right
    /// bar is only built for the two selector types.
    /// </summary>
    protected SeletorConfiguracaoApresentacaoSprayer(TConfig modeloApresentacao, SynchronizationContext synchronizationContext)
        {
            ModeloApresentacao = modeloApresentacao;
            this.synchronizationContext = synchronizationContext;

            // Built first; it depends only on the synchronization context and the icon set, not on
            // any button.
            CriarBarraStatus();

            // Must run before any bar is assembled. The list initializers copy whatever each field
            // holds at that moment, so building a bar earlier would fill it with nulls that stay
            // there.
            CriarBotoesDasBarras();
            CriarBarraGrupoTelasEsquerda();

            // Both selector types start on the configuration right bar. BarraTelas is still null
            // here, so this call takes the branch that creates the bar. For any other model no
            // right bar is created now, and ConteudoAtualOnPropertyChanged never builds one later
            // either.
            if (ModeloApresentacao is SeletorPulverizacaoTransistorVeiculoGuia)
            {
                CriarBarraDireitaConfiguracao();
            }

            if (ModeloApresentacao is SeletorPulverizacaoPonteHVeiculoGuia)
            {
                CriarBarraDireitaConfiguracao();
            }

            BarrasLateraisVisiveis = true;

            // Marks Configuração as the active group, matching the configuration right bar that
            // was just built.
            if (botaoConfiguracao != null)
            {
                botaoConfiguracao.Selecionado = true;
            }
        }

        /// <summary>
        /// Set once in the constructor; every command, the guide, the controller and the screen
        /// contents are reached through it.
        /// </summary>
        public TConfig ModeloApresentacao { get; }

        public ModeloApresentacaoBarraStatus BarraStatus { get; set; }

        public ModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas { get; set; }

        public ModeloApresentacaoBarraBotoesInterativos BarraTelas { get; set; }

        /// <summary>
        /// Both properties forward to the model. ConteudoAtualOnPropertyChanged re-raises the
        /// model's ConteudoAtual notification on this page, so bindings on ConteudoAtual re-read
        /// the forwarded value.
        /// </summary>
        public ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais => this.ModeloApresentacao.ConteudosPrincipais;

        public IModeloApresentacaoConteudoPrincipal ConteudoAtual => this.ModeloApresentacao.ConteudoAtual;

        /// <summary>
        /// Flipped by AlterarImagem_Clicked, which raises the change notification itself because
        /// this auto-property does not.
        /// </summary>
        public bool ValorBooleano { get; set; }

        /// <summary>
        /// Set to true by the constructor once the bars exist; nothing else in this class changes
        /// it.
        /// </summary>
        public bool BarrasLateraisVisiveis { get; set; }

        public bool TelaLogHabilitada { get; set; }

        public bool TelaLogVisivel { get; set; }

        /// <summary>
        /// Appends to the observable log; an empty log is simply the state after LimparTelaLog.
        /// </summary>
        public void AdicionarItemTelaLog(IItemLog itemLog)
        {
            ItemsTelaLog.Add(itemLog);
        }

        /// <summary>
        /// Only flips the flag; the items in ItemsTelaLog are kept, so ExibirTelaLog shows them
        /// again.
        /// </summary>
        public void EsconderTelaLog()
        {
            TelaLogVisivel = false;
        }

        public void ExibirTelaLog()
        {
            TelaLogVisivel = true;
        }

        public void LimparTelaLog()
        {
            ItemsTelaLog.Clear();
        }

        /// <summary>
        /// Once a Ponto A exists, this enables Ponto B and Reajustar. Each is null-checked because
        /// both are created only for the two selector types. The position argument is not read.
        /// </summary>
        private void EventPontoACriadoSeletor(Mathematics.Model.Geographic.Position2D posponto)
        {
            if (botaoPontoB != null)
            {
                botaoPontoB.Habilitado = true;
            }

            if (botaoReajustar != null)
            {
                botaoReajustar.Habilitado = true;
            }
        }

        /// <summary>
        /// Called first for every model property change, before this class looks at ConteudoAtual.
        /// Subclasses therefore see each change, not only screen switches.
        /// </summary>
        protected abstract void ModeloApresentacaoOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e);

        /// <summary>
        /// Drops the controller and guide subscriptions and disposes the power button when it
        /// exists.
        /// </summary>
        public void Dispose()
        {
            ModuloFinalizar();
            botaoPowerSprayer?.Dispose();
        }

        /// <summary>
        /// Unsubscribes from the model and from the controller and guide before letting the model
        /// finish, so late changes no longer update this page. The model's own task and result are
        /// returned as they are.
        /// </summary>
        public Task<bool> Finish(Void result)
        {
            ModeloApresentacao.PropertyChanged -= ConteudoAtualOnPropertyChanged;
            ModuloFinalizar();
            return ModeloApresentacao.Finish(result);
        }

        /// <summary>
        /// Same teardown as Finish, then the exception is passed to the model, whose task is
        /// returned.
        /// </summary>
        public Task<bool> FinishWithError(Exception exception)
        {
            ModeloApresentacao.PropertyChanged -= ConteudoAtualOnPropertyChanged;
            ModuloFinalizar();
            return ModeloApresentacao.FinishWithError(exception);
        }

        /// <summary>
        /// Subscribes before awaiting the model's run, so changes made while it starts still reach
        /// ConteudoAtualOnPropertyChanged. The returned task ends only when the model's RunAsync
        /// does, and then yields Void.Value.
        /// </summary>
        public async Task<Void> RunAsync(SessaoDoDispositivo input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
            ModeloApresentacao.PropertyChanged += ConteudoAtualOnPropertyChanged;
            ModuloInicializar();
            await ModeloApresentacao.RunAsync(input, context, cancellationToken).WithSync();
            return Void.Value;
        }

        /// <summary>
        /// Does nothing when the controller is null. In that case neither the controller nor the
        /// guide is watched, and the status icons, power and guide buttons keep their constructed
        /// state.
        /// </summary>
        private void ModuloInicializar()
        {
            if (ModeloApresentacao.ModeloAplicacaoControladorPulverizacao.Controlador != null)
            {
                foreach (var origem in OrigensDoModulo)
                {
                    // Removing before adding keeps exactly one subscription per source, even when
                    // RunAsync runs more than once on the same page.
                    origem.PropertyChanged -= ModuloOnPropertyChanged;
                    origem.PropertyChanged += ModuloOnPropertyChanged;
                }
                // Pushes the current state once, since values already set raise no event. The null
                // event args don't matter because the handler never reads them.
                ModuloOnPropertyChanged(this, null);
            }
        }

        /// <summary>Deixa de acompanhar o aparelho e o guia, até a página rodar de novo.</summary>
        private void ModuloFinalizar()
        {
            // Reads OrigensDoModulo again, so it unsubscribes from whichever controller and guide
            // the model holds at this moment.
            foreach (var origem in OrigensDoModulo)
                origem.PropertyChanged -= ModuloOnPropertyChanged;
        }

        /// <summary>
        /// Expression-bodied, so it is rebuilt on each read. OfType drops a null controller or
        /// guide, and any that doesn't implement INotifyPropertyChanged, so the loops never see
        /// null.
        /// </summary>
        private IEnumerable<INotifyPropertyChanged> OrigensDoModulo =>
            new object[] { ModeloApresentacao.ModeloAplicacaoControladorPulverizacao.Controlador, ModeloApresentacao.Seletor.Guia }.OfType<INotifyPropertyChanged>();

        /// <summary>A barra de status, o Power e os botões do guia mostram o estado do aparelho e do guia.</summary>
        private void ModuloOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Used without a null check; the handler is only subscribed after ModuloInicializar
            // has seen a non-null controller.
            var controlador = ModeloApresentacao.ModeloAplicacaoControladorPulverizacao.Controlador;
            // Any positive SinalDoRadioRtk turns the radio icon green; zero or a negative value
            // turns it red. For example, 0 gives INATIVO_Vermelho and 12 gives ATIVO_Verde.
            iconeBarraStatus[3].Estado = controlador.SinalDoRadioRtk > 0 ? EstadoIconeBarraStatus.ATIVO_Verde : EstadoIconeBarraStatus.INATIVO_Vermelho;
            // The satellite icon is green while GpsComFix is true and red otherwise.
            iconeBarraStatus[5].Estado = controlador.GpsComFix ? EstadoIconeBarraStatus.ATIVO_Verde : EstadoIconeBarraStatus.INATIVO_Vermelho;
            // Power follows the model's Ligado flag. This overrides the local toggle the power
            // command makes on click, so the button ends up showing what the model reports.
            if (botaoPowerSprayer != null) botaoPowerSprayer.Selecionado = ModeloApresentacao.ModeloAplicacaoControladorPulverizacao.Ligado;
            var guia = ModeloApresentacao.Seletor.Guia;
            // botaoExibirTrabalho is non-null only for the two selector types, which also create
            // Tesoura and the border, curve and flag buttons used below. This one check therefore
            // guards those unchecked accesses too.
            if (guia == null || botaoExibirTrabalho == null) return;
            botaoExibirTrabalho.Selecionado = guia.ExibindoTrabalho;
            botaoTesoura.Selecionado = guia.CorteAutomaticoDeSecoes;
            botaoCriarBordadura.Selecionado = guia.GravandoBordadura;
            // The Ocultar buttons look selected when their item is hidden, hence the negation. A
            // visible border leaves Ocultar unselected.
            botaoOcultarBordadura.Selecionado = !guia.BordaduraVisivel;
            botaoMargemBordadura.Selecionado = guia.MargemBordaduraVisivel;
            // The border Realinhar starts disabled in CriarBotoesDasBarras and becomes usable only
            // once the guide reports a created border.
            botaoRealinharBordadura.Habilitado = guia.BordaduraCriada;
            botaoGravarCurvaLivre.Selecionado = guia.GravandoCurva;
            botaoOcultarBandeira.Selecionado = !guia.BandeirasVisiveis;
        }

        /// <summary>
        /// Shows the border submenu in six slots. Unlike the line-type submenus, it runs no model
        /// command on entry, and Back returns straight to the navigation bar.
        /// </summary>
        private void ExibirMenuBordadura()
        {
            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(CriarBarraDireitaNavegacaoSprayer);
            }

            // Slot order is the on-screen order; Voltar is fifth and Power last. Entries may be
            // null for models without these buttons.
            List<ModeloApresentacaoBotaoInterativo> botaoMenuBordadura = new List<ModeloApresentacaoBotaoInterativo>()
            { 
                botaoCriarBordadura,
                botaoOcultarBordadura,
                botaoMargemBordadura,
                botaoRealinharBordadura,
                botaoVoltar,
                botaoPowerSprayer
            };

            // Shared by every menu method. When the bar already holds buttons, its contents are
            // replaced in place, with an empty selectable group plus this list. Otherwise a new
            // bar object is assigned to BarraTelas.
            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuBordadura);
            }
            else
            {
                 BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuBordadura);
            }
        }
        /// <summary>
        /// Wired in RunAsync and removed in Finish and FinishWithError. Every change goes to the
        /// subclass, but only a ConteudoAtual change rebuilds the right bar.
        /// </summary>
        private void ConteudoAtualOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ModeloApresentacaoOnPropertyChanged(sender, e);
            if (e.PropertyName == nameof(ModeloApresentacao.ConteudoAtual))
            {
                // Re-raised through the page's own OnPropertyChanged, so bindings on this page's
                // ConteudoAtual refresh.
                OnPropertyChanged(e.PropertyName);
                // The right bar is rebuilt from EnumTiposDeTelas after each content switch.
                // Operação, Configuração, Navegação and Relatório each have a bar. Any other
                // screen value, or any other model type, leaves the bar as it was.
                if (ModeloApresentacao is SeletorPulverizacaoTransistorVeiculoGuia)
                {
                    switch (ModeloApresentacao.EnumTiposDeTelas)
                    {
                        case EnumTiposDeTelas.Operacao:
                            {
                                CriarBarraDireitaOperacao();
                                break;
                            }
                        case EnumTiposDeTelas.Configuracao:
                            {
                                CriarBarraDireitaConfiguracao();
                                break;
                            }
                        case EnumTiposDeTelas.Navegacao:
                            {
                                CriarBarraDireitaNavegacaoSprayer();
                                break;
                            }
                        case EnumTiposDeTelas.Relatorio:
                            {
                                CriarBarraDireitaRelatorio();
                                break;
                            }
                    }
                }

                // Same screen-to-bar mapping as the branch above, applied to the PonteH selector
                // type.
                if (ModeloApresentacao is SeletorPulverizacaoPonteHVeiculoGuia)
                {
                    switch (ModeloApresentacao.EnumTiposDeTelas)
                    {
                        case EnumTiposDeTelas.Operacao:
                            {
                                CriarBarraDireitaOperacao();
                                break;
                            }
                        case EnumTiposDeTelas.Configuracao:
                            {
                                CriarBarraDireitaConfiguracao();
                                break;
                            }
                        case EnumTiposDeTelas.Navegacao:
                            {
                                CriarBarraDireitaNavegacaoSprayer();
                                break;
                            }
                        case EnumTiposDeTelas.Relatorio:
                            {
                                CriarBarraDireitaRelatorio();
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Flips ValorBooleano and announces the change by name, because the auto-property raises
        /// nothing by itself.
        /// </summary>
        private void AlterarImagem_Clicked(object sender, EventArgs e)
        {
            ValorBooleano = !ValorBooleano;
            OnPropertyChanged("ValorBooleano");
        }
        /// <summary>
        /// Builds the six status icons and the status bar that shows them. The icons start in
        /// whatever state ModeloApresentacaoIconeBarraStatus gives them until
        /// ModuloOnPropertyChanged sets indexes 3 and 5.
        /// </summary>
        private void CriarBarraStatus()
        {
            // Six icons in a fixed order: quatro_g, wifi, bluetooth, radio, radio2 and satelite.
            // Each maps a state to an image. The first has no ATIVO_Verde entry and uses the same
            // file for gray and red.
            iconeBarraStatus = new SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus>
            {
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.INDECISO_Cinza, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_quatro_g.png") },
                    { EstadoIconeBarraStatus.INATIVO_Vermelho, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_quatro_g.png") }
                }),

                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.INDECISO_Cinza, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_cinza.png") },
                    { EstadoIconeBarraStatus.INATIVO_Vermelho, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_vermelho.png") },
                    { EstadoIconeBarraStatus.ATIVO_Verde, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_verde.png") }
                }),

                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.INDECISO_Cinza, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_cinza.png") },
                    { EstadoIconeBarraStatus.INATIVO_Vermelho, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_vermelho.png") },
                    { EstadoIconeBarraStatus.ATIVO_Verde, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_verde.png") }
                }),

                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.INDECISO_Cinza, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_cinza.png") },
                    { EstadoIconeBarraStatus.INATIVO_Vermelho, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_vermelho.png") },
                    { EstadoIconeBarraStatus.ATIVO_Verde, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_verde.png") }
                }),

                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.INDECISO_Cinza, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_cinza.png") },
                    { EstadoIconeBarraStatus.INATIVO_Vermelho, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_vermelho.png") },
                    { EstadoIconeBarraStatus.ATIVO_Verde, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_verde.png") }
                }),

                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.INDECISO_Cinza, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_cinza.png") },
                    { EstadoIconeBarraStatus.INATIVO_Vermelho, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_vermelho.png") },
                    { EstadoIconeBarraStatus.ATIVO_Verde, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_verde.png") }
                })

            };

        

            // Receives the synchronization context from the constructor together with the same
            // collection instance, so later index writes on iconeBarraStatus change the bar's own
            // icons.
            BarraStatus = new ModeloApresentacaoBarraStatus(
                synchronizationContext,
                iconeBarraStatus,
                " ");
        }
        
        /// <summary>
        /// Runs the model's BotaoRetaAB first, so the guide is told about the straight AB mode
        /// before its seven-slot menu appears. Back then leads to the line-type menu.
        /// </summary>
        private void ExibirMenuRetaAb()
        {
            ModeloApresentacao.BotaoRetaAB.Execute(null);

            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas);
            }

            // Ponto A, Ponto B, Realinhar, Reajustar and the straight-line Gerenciar AB fill the
            // first five slots, followed by Voltar and Power.
            List<ModeloApresentacaoBotaoInterativo> botaoMenuRetaAb = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoPontoA,
                botaoPontoB,
                botaoRealinhar,
                botaoReajustar,
                botaoGerenciarABReta,
                botaoVoltar,
                botaoPowerSprayer
            };

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuRetaAb);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuRetaAb);
            }
        }

        /// <summary>
        /// Tells the model about the straight-shot mode through BotaoTiroReto, then shows compass,
        /// align and erase-line buttons. Back returns to the line-type menu.
        /// </summary>
        private void ExibirMenuTiroReto()
        {
            ModeloApresentacao.BotaoTiroReto.Execute(null);

            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas);
            }

            // Six slots: Voltar sits at index 3, and an empty slot comes before Power at the last
            // index.
            List<ModeloApresentacaoBotaoInterativo> botaoMenuTiroReto = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoBussola,
                botaoAlinharTiroReto,
                botaoApagarLinhaTiroReto,
                botaoVoltar,
                null,
                botaoPowerSprayer,
            };

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuTiroReto);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuTiroReto);
            }
        }

        /// <summary>
        /// Runs BotaoCurvaAB, then shows the curve AB menu in seven slots. It shares Ponto A, Ponto
        /// B and Realinhar with the straight AB menu, but uses the curve's own Gerenciar AB button.
        /// </summary>
        private void ExibirMenuCurvaAb()
        {
            ModeloApresentacao.BotaoCurvaAB.Execute(null);

            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas);
            }

            List<ModeloApresentacaoBotaoInterativo> botaoMenuCurvaAb = new List<ModeloApresentacaoBotaoInterativo>()
            {   
                botaoPontoA,
                botaoPontoB,
                botaoRealinhar,
                botaoGerenciarABCurva,
                null,
                botaoVoltar,
                botaoPowerSprayer
            };

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuCurvaAb);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuCurvaAb);
            }
        }

        /// <summary>
        /// Runs BotaoCurvaLivre, then shows only the record button, three empty slots, Voltar and
        /// Power; six slots in all.
        /// </summary>
        private void ExibirMenuCurvaLivre()
        {
           
            ModeloApresentacao.BotaoCurvaLivre.Execute(null);
           

            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas);
            }

            List<ModeloApresentacaoBotaoInterativo> botaoMenuCurvaLivre = new List<ModeloApresentacaoBotaoInterativo>()
            {   
                botaoGravarCurvaLivre, 
                null,
                null,
                null,
                botaoVoltar,
                botaoPowerSprayer
            };

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuCurvaLivre);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuCurvaLivre);
            }
        }

        /// <summary>
        /// Shows the flag submenu without running a model command. The Back target is the
        /// navigation bar, like the border menu.
        /// </summary>
        private void ExibirMenuBandeira()
        {
            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(CriarBarraDireitaNavegacaoSprayer);
            }

            // Seven slots: add and hide flag, three empty slots, then Voltar and Power.
            List<ModeloApresentacaoBotaoInterativo> botaoMenuBandeira = new List<ModeloApresentacaoBotaoInterativo>()
            {   
                botaoCriarBandeira,
                botaoOcultarBandeira,
                null,
                null,
                null,
                botaoVoltar,
                botaoPowerSprayer
            };

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuBandeira);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuBandeira);
            }
        }

        /// <summary>
        /// Creates every button once. Menus later share these instances, so Selecionado, Habilitado
        /// and Comando set on a button carry across menu switches. Ten buttons are built for any
        /// model; the rest only inside the two selector-type blocks, which build the same set of
        /// buttons with the same commands and images.
        /// </summary>
        private void CriarBotoesDasBarras()
        {
            //Botões Esquerdo
            botaoOperacao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirOperacao, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "operario_branco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "operario_chumbo.png"),
                Titulo = "Operação"
            };
            
            botaoConfiguracao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirConfiguracao, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "engrenagem_branca.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "engrenagem_chumbo.png"),
                Titulo = "Configuração"
            };

            botaoRelatorio = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirRelatorio, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "ProductBranco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "ProductPreto.png"),
                Titulo = "Relatorio"
            };

            // Its Selecionado is later driven by the guide's MargemBordaduraVisivel in
            // ModuloOnPropertyChanged.
            botaoMargemBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoMostrarOcultarMargemBordadura, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_limites.png"),
                Titulo = "Margem"
            };
            botaoNavegacao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirNavegacao, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_navegacao_branco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_navegacao_chumbo.png"),
                Titulo = "Navegação"
            };

            botaoOcultarBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoOcultarBordadura, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_ocultar.png"),
                Titulo = "Ocultar"
            };

            botaoCriarBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoCriarBordadura, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_novo.png"),
                Titulo = "Novo"
            };

            // Opens the border submenu through a local command instead of a model command; the
            // selector-type blocks build this button again with the same command.
            botaoBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuBordadura), null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_bordadura.png"),
                Titulo = "Bordadura"
            };

            // Listed in the line-type menu and opens the straight-shot submenu. It shares the
            // compass image with botaoBussola.
            botaoTiroReto = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuTiroReto), null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_bussola.png"),
                Titulo = "Tiro Reto"
            };

            // Placed in the left bar's last slot, after two empty ones.
            botaoSair = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.Sair, null, true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture,
                    ImagePrefix,
                    "icone_sair.png"),
                Titulo = "Sair"
            };
            //fim botões esquerda


            //botões direita
            //Configuração Esquerda
            if (ModeloApresentacao is SeletorPulverizacaoTransistorVeiculoGuia)
            {
                // The left and right configuration blocks run only for the two selector types;
                // this one creates Realinhar, Power and Trabalho.
                botaoRealinhar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoRealinhar, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_realinhar_fundo_branco.png"),
                    Titulo = "Realinhar"
                };

                // A click flips the button's look at once and then runs the model's BotaoPower.
                // ModuloOnPropertyChanged later sets Selecionado to Ligado, so the look settles on
                // the model's state at the next controller or guide notification.
                botaoPowerSprayer = new ModeloApresentacaoBotaoPower()
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        // The lambda reads the field when clicked, so a cleared field makes the
                        // click do nothing.
                        if (botaoPowerSprayer == null) return;

                        botaoPowerSprayer.Selecionado = !botaoPowerSprayer.Selecionado;
                       
                        ModeloApresentacao.BotaoPower.Execute(null);
                    }),
                    ParametroComando = true
                };

                // Its Selecionado follows the guide's ExibindoTrabalho. It is the only button on
                // the configuration and report bars apart from Power.
                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
            }

            if (ModeloApresentacao is SeletorPulverizacaoPonteHVeiculoGuia)
            {
                botaoRealinhar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoRealinhar, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_realinhar_fundo_branco.png"),
                    Titulo = "Realinhar"
                };

                botaoPowerSprayer = new ModeloApresentacaoBotaoPower()
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        if (botaoPowerSprayer == null) return;

                        botaoPowerSprayer.Selecionado = !botaoPowerSprayer.Selecionado;
                       

                        ModeloApresentacao.BotaoPower.Execute(null);
                    }),
                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
            }
            //Configuração Direita
            if (ModeloApresentacao is SeletorPulverizacaoTransistorVeiculoGuia)
            {
                // The entry point to line types from the navigation bar; it starts unselected.
                botaoTipoLinhaGuia = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuTipoDeLinhas), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_tipo_de_linhas.png"),
                    Titulo = "Tipo de Linha",
                    Selecionado = false
                };
               
                botaoRetaAb = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuRetaAb), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_reta_ab.png"),
                    Titulo = "Reta AB"
                };

                botaoCurvaAb = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuCurvaAb), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_curva_ab.png"),
                    Titulo = "Curva AB"
                };

                botaoCurvaLivre = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuCurvaLivre), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_curva_livre.png"),
                    Titulo = "Curva Livre"
                };

                botaoBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuBordadura), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_bordadura.png"),
                    Titulo = "Bordadura"
                };

                // The AB points are shared by the straight and curve AB menus, so their state
                // carries over between them.
                botaoPontoA = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoPontoA, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_marcacao_a_fundo_branco.png"),
                    Titulo = "Ponto A"
                };

                // The only guide button here given a separate selected image, the fundo_preto
                // variant.
                botaoPontoB = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoPontoB, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                    "icone_marcacao_b_fundo_branco.png"),
                    ImagemSelecionado = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_marcacao_b_fundo_preto.png"),
                    Titulo = "Ponto B"
                };

                botaoBussola = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoBussola, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_bussola.png"),
                    Titulo = "Bússola"
                };

                // The object initializer assigns Comando after the constructor has received
                // BotaoReajustar, so clicks run the lambda below.
                botaoReajustar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoReajustar, null, true)
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        // Executes the model's BotaoPontoB and then enables the AB follow-up
                        // buttons.
                        ModeloApresentacao.BotaoPontoB.Execute(null);

                        // If any of the three buttons is missing, the method stops before changing
                        // any of them, so they are enabled all together or not at all.
                        if (botaoRealinhar == null) return;
                        if (botaoGerenciarABReta == null) return;
                        if (botaoGerenciarABCurva == null) return;

                        botaoRealinhar.Habilitado = true;
                        // Switches Realinhar and both Gerenciar AB buttons to their fundo_branco
                        // images as they become enabled.
                        botaoRealinhar.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_realinhar_fundo_branco.png");

                        botaoGerenciarABReta.Habilitado = true;
                        botaoGerenciarABReta.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gerenciar_ab_fundo_branco.png");

                        botaoGerenciarABCurva.Habilitado = true;
                        botaoGerenciarABCurva.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gerenciar_ab_fundo_branco.png");
                    }),
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_alinhar.png"),
                    Titulo = "Reajustar"
                };

                botaoAlinharTiroReto = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoAlinharTiroReto, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_alinhar.png"),
                    Titulo = "Alinhar"
                };

                botaoGravarCurvaLivre = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoGravarCurvaLivre, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gravar_curva.png"),
                    Titulo = "Gravar"
                };

                // Replaces the Novo button from the block that runs for every model, so for these
                // selector types Novo runs the model's BotaoBordadura. Its Selecionado follows
                // GravandoBordadura.
                botaoCriarBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoBordadura, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_novo.png"),
                    Titulo = "Novo"
                };

                botaoTesoura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoTesoura, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_tesoura.png"),
                    Titulo = "Tesoura"
                };

                // Starts disabled; ModuloOnPropertyChanged enables it once the guide reports
                // BordaduraCriada.
                botaoRealinharBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoRealinharBordadura, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_realinhar_fundo_preto.png"),
                    Titulo = "Realinhar",
                    Habilitado = false
                };

                // Opens the flag submenu from the navigation bar.
                botaoBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuBandeira), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_bandeira.png"),
                    Titulo = "Bandeira"
                };

                //Menu bordadura
                botaoRealinhar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoRealinhar, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_realinhar_fundo_branco.png"),
                    Titulo = "Realinhar"
                };

                // Starts with the model's BotaoVoltarMenu. Opening any submenu replaces that
                // command with a local SynchronizedCommand.
                botaoVoltar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoVoltarMenu, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_voltar.png"),
                    Titulo = "Voltar"
                };

                botaoApagarLinhaTiroReto = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoApagarLinhaTiroReto, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_apagar_ponto.png"),
                    Titulo = "Apagar Linha"
                };

                // Starts with icone_gerenciar_ab.png; a Reajustar click switches its image to the
                // fundo_branco variant and enables it.
                botaoGerenciarABCurva = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoGerenciarABCurva, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_gerenciar_ab.png"),
                    Titulo = "Gerenciar AB"
                };

                botaoGerenciarABReta = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoGerenciarABReta, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_gerenciar_ab.png"),
                    Titulo = "Gerenciar AB"
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
                //Menu bandeiras

                botaoCriarBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoCriarBandeira, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_adicionar_bandeira.png"),
                    Titulo = "Adicionar"
                };

                // Shows selected while flags are hidden, because ModuloOnPropertyChanged negates
                // BandeirasVisiveis.
                botaoOcultarBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoOcultarBandeira, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_ocultar_exibir_bandeira.png"),
                    Titulo = "Ocultar"
                };
            }

            // Builds, for the PonteH selector type, the same right-side buttons as the Transistor
            // block above, in the same order and with the same commands and images.
            if (ModeloApresentacao is SeletorPulverizacaoPonteHVeiculoGuia)
            {

                botaoTipoLinhaGuia = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuTipoDeLinhas), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_tipo_de_linhas.png"),
                    Titulo = "Tipo de Linha",
                    Selecionado = false
                };

                botaoRetaAb = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuRetaAb), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_reta_ab.png"),
                    Titulo = "Reta AB"
                };

                botaoCurvaAb = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuCurvaAb), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_curva_ab.png"),
                    Titulo = "Curva AB"
                };

                botaoCurvaLivre = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuCurvaLivre), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_curva_livre.png"),
                    Titulo = "Curva Livre"
                };

                botaoBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuBordadura), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_bordadura.png"),
                    Titulo = "Bordadura"
                };

                botaoPontoA = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoPontoA, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_marcacao_a_fundo_branco.png"),
                    Titulo = "Ponto A"
                };

                botaoPontoB = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoPontoB, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                    "icone_marcacao_b_fundo_branco.png"),
                    ImagemSelecionado = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_marcacao_b_fundo_preto.png"),
                    Titulo = "Ponto B"
                };

                botaoBussola = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoBussola, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_bussola.png"),
                    Titulo = "Bússola"
                };

                // Same Reajustar behavior as in the Transistor block: run BotaoPontoB, then enable
                // Realinhar and both Gerenciar AB buttons only when all three exist.
                botaoReajustar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoReajustar, null, true)
                {
                    Comando = new SynchronizedCommand(() =>
                    {

                        ModeloApresentacao.BotaoPontoB.Execute(null);

                        if (botaoRealinhar == null) return;
                        if (botaoGerenciarABReta == null) return;
                        if (botaoGerenciarABCurva == null) return;

                        botaoRealinhar.Habilitado = true;
                        botaoRealinhar.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_realinhar_fundo_branco.png");

                        botaoGerenciarABReta.Habilitado = true;
                        botaoGerenciarABReta.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gerenciar_ab_fundo_branco.png");

                        botaoGerenciarABCurva.Habilitado = true;
                        botaoGerenciarABCurva.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gerenciar_ab_fundo_branco.png");
                    }),
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_alinhar.png"),
                    Titulo = "Reajustar"
                };

                botaoAlinharTiroReto = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoAlinharTiroReto, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_alinhar.png"),
                    Titulo = "Alinhar"
                };

                botaoGravarCurvaLivre = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoGravarCurvaLivre, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gravar_curva.png"),
                    Titulo = "Gravar"
                };

                botaoCriarBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoBordadura, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_novo.png"),
                    Titulo = "Novo"
                };

                botaoTesoura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoTesoura, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_tesoura.png"),
                    Titulo = "Tesoura"
                };

                botaoRealinharBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoRealinharBordadura, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_realinhar_fundo_preto.png"),
                    Titulo = "Realinhar",
                    Habilitado = false
                };

                botaoBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(ExibirMenuBandeira), null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_bandeira.png"),
                    Titulo = "Bandeira"
                };
                //Menu bordadura
                botaoRealinhar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoRealinhar, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_realinhar_fundo_branco.png"),
                    Titulo = "Realinhar"
                };
                botaoVoltar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoVoltarMenu, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_voltar.png"),
                    Titulo = "Voltar"
                };
                botaoApagarLinhaTiroReto = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoApagarLinhaTiroReto, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_apagar_ponto.png"),
                    Titulo = "Apagar Linha"
                };

                botaoGerenciarABCurva = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoGerenciarABCurva, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_gerenciar_ab.png"),
                    Titulo = "Gerenciar AB"
                };

                botaoGerenciarABReta = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoGerenciarABReta, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_gerenciar_ab.png"),
                    Titulo = "Gerenciar AB"
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
                //Menu bandeiras   

                botaoCriarBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoCriarBandeira, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_adicionar_bandeira.png"),
                    Titulo = "Adicionar"
                };

                botaoOcultarBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoOcultarBandeira, null, true)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture,
                        ImagePrefix,
                        "icone_ocultar_exibir_bandeira.png"),
                    Titulo = "Ocultar"
                };
            }
        }
        /// <summary>
        /// Shows the four line types (Reta AB, Curva AB, Curva Livre, Tiro Reto) with Voltar and
        /// Power. Back returns to the navigation bar.
        /// </summary>
        private void ExibirMenuTipoDeLinhas()
        {
            // Only a ConfiguracaoSprayerVeiculoGuia model is told to show line types. For other
            // models only the bar changes.
            if (ModeloApresentacao is ConfiguracaoSprayerVeiculoGuia avancado)
            {
                avancado.ModeloAplicacaoControladorVeiculoGuia.ComandoExibirTipoDeLinha.Execute(null);
            }
            if (botaoVoltar != null)
            {
                botaoVoltar.Comando = new SynchronizedCommand(CriarBarraDireitaNavegacaoSprayer);
            }

            List<ModeloApresentacaoBotaoInterativo> botaoMenuTipoDeLinhas = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoRetaAb,
                botaoCurvaAb,
                botaoCurvaLivre,
                botaoTiroReto,
                botaoVoltar,
                botaoPowerSprayer,
            };

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuTipoDeLinhas);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuTipoDeLinhas);
            }
        }

        /// <summary>
        /// The top navigation menu: line type, border, flag and Tesoura, then an empty slot and
        /// Power. Submenus return here through Voltar.
        /// </summary>
        private void CriarBarraDireitaNavegacaoSprayer()
        {
            List<ModeloApresentacaoBotaoInterativo> botaoMenuNavegacao = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoTipoLinhaGuia,
                botaoBordadura,
                botaoBandeira,
                botaoTesoura,
                null,
                botaoPowerSprayer
            };


            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuNavegacao);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuNavegacao);
            }
        }

        /// <summary>
        /// The operation screen keeps only Power, in the sixth slot after five empty ones.
        /// </summary>
        private void CriarBarraDireitaOperacao()
        {
            List<ModeloApresentacaoBotaoInterativo> botaoMenuOperacao = new List<ModeloApresentacaoBotaoInterativo>()
            {
                null,
                null,
                null,
                null,
                null,
                botaoPowerSprayer
            };


            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuOperacao);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuOperacao);
            }
        }

        /// <summary>
        /// Shown at start-up and on the configuration screen: Trabalho first, Power last.
        /// </summary>
        private void CriarBarraDireitaConfiguracao()
        {

            List<ModeloApresentacaoBotaoInterativo> botaoMenuConfiguracao = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoExibirTrabalho,
                null,
                null,
                null,
                null,
                botaoPowerSprayer
            };


            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuConfiguracao);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuConfiguracao);
            }
        }

        /// <summary>
        /// Holds the same six entries as the configuration bar, Trabalho and Power.
        /// </summary>
        private void CriarBarraDireitaRelatorio()
        {

            List<ModeloApresentacaoBotaoInterativo> botaoMenuBotoesConfiguracao = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoExibirTrabalho,
                null,
                null,
                null,
                null,
                botaoPowerSprayer
            };


            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuBotoesConfiguracao);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuBotoesConfiguracao);
            }
        }

        /// <summary>
        /// Five empty slots and no Power.
        /// </summary>
        private void CriarBarraDireitaNavegacaoNenhum()
        {

            List<ModeloApresentacaoBotaoInterativo> botaoMenuBotoesConfiguracao = new List<ModeloApresentacaoBotaoInterativo>()
            {
                null,
                null,
                null,
                null,
                null
            };


            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botaoMenuBotoesConfiguracao);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenuBotoesConfiguracao);
            }
        }

        /// <summary>
        /// Left bar of screen groups: Configuração, Operação, Navegação and Relatório, two empty
        /// slots, then Sair.
        /// </summary>
        private void CriarBarraGrupoTelasEsquerda()
        {
            List<ModeloApresentacaoBotaoInterativo> botaoMenu = new List<ModeloApresentacaoBotaoInterativo>()
            {
                botaoConfiguracao,
                botaoOperacao,
                botaoNavegacao,
                botaoRelatorio,
                null,
                null,
                botaoSair
            };

            // Always assigns a new bar, unlike the right-bar methods. Which group looks active
            // depends on each selectable button's Selecionado.
            BarraGrupoTelas = new ModeloApresentacaoBarraBotoesInterativos(botaoMenu);
        }

        /// <summary>
        /// Explicit implementation that exposes the page's own Title to PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
