/*
 * Exposes an ISOBUS operation view model to XAML through ready-made members: actuator list, a
 * section-toggle command, a speed/area summary and two selectable rate buttons. The constructor
 * builds these and hands the summary and the buttons to the view model before the XAML loads.
 * Setting the bindable view model property also replaces the BindingContext. Tapping the tank
 * raises TapFrameTanque and then runs the view model's tank popup command. Actuator tiles come
 * from a code-built DataTemplate whose tap routes back to this view's command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral;

public partial class ConteudoCentralOperacao : ContentView
{
    /// <summary>
    /// Defaults to null; the change callback makes whatever view model is set here the
    /// BindingContext.
    /// </summary>
    public static readonly BindableProperty ConteudoCentralOperacaoViewModelProperty = BindableProperty.Create(
        nameof(ConteudoCentralOperacaoViewModel),
        typeof(ConteudoCentralOperacaoIsoBusViewModel),
        typeof(ConteudoCentralOperacao), null, BindingMode.TwoWay, propertyChanged: OnConteudoCentralOperacaoViewModelChanged);

    public ConteudoCentralOperacao(ConteudoCentralOperacaoIsoBusViewModel modeloApresentacao)
    {
        // Assigned first so the change callback has already set the BindingContext before
        // InitializeComponent runs.
        ConteudoCentralOperacaoViewModel = modeloApresentacao;
        Atuadores = modeloApresentacao.Atuadores;
        // Parameters that are not an Atuador are ignored, and the delegate always returns a
        // completed task.
        BtnOperacaoAtuadores = new SynchronizedCommand(o => { if (o is Atuador atuador) modeloApresentacao.AlternarSecao(atuador); return Task.CompletedTask; },
            SynchronizationBehavior.Free, true);
        // Two entries, speed in km/h and worked area in ha; each icon path is Root.ImagePrefix
        // formatted with the image file name.
        ResumoOperacao = new ModeloApresentacaoResumoOperacao(new ObservableCollection<IModeloApresentacaoDadoResumoOperacao>
        {
            new ModeloApresentacaoDadoResumoOperacao(string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_velocidade_verde.png"), modeloApresentacao.Velocidade, "km/h"),
            new ModeloApresentacaoDadoResumoOperacao(string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_area.png"), modeloApresentacao.AreaTrabalhada, "ha")
        });
        modeloApresentacao.MostrarNoResumo(ResumoOperacao);
        BotaoDose1OrTaxaFixa = new ModeloApresentacaoBotaoInterativoSelecionavel(modeloApresentacao.ComandoTaxaFixa) { Titulo = ListaTextos.RootOperacaoTaxaFixa };
        BotaoDose2OrTaxaVariada = new ModeloApresentacaoBotaoInterativoSelecionavel(modeloApresentacao.ComandoTaxaVariada) { Titulo = ListaTextos.RootOperacaoTaxaVariada };
        // Passes getters rather than the buttons themselves; both properties are already assigned
        // above, so the getters return the created instances.
        modeloApresentacao.MostrarTaxaNosBotoes(() => BotaoDose1OrTaxaFixa, () => BotaoDose2OrTaxaVariada);
        // Runs last because these get-only properties raise no change notification, so the XAML
        // bindings must find them already set.
        InitializeComponent();
    }

    public ConteudoCentralOperacaoIsoBusViewModel ConteudoCentralOperacaoViewModel
    {
        get => (ConteudoCentralOperacaoIsoBusViewModel)GetValue(ConteudoCentralOperacaoViewModelProperty);
        set => SetValue(ConteudoCentralOperacaoViewModelProperty, value);
    }

    public ICommand BtnOperacaoAtuadores { get; }
    public IReadOnlyList<Atuador> Atuadores { get; }
    public IModeloApresentacaoResumoOperacao ResumoOperacao { get; }
    public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose1OrTaxaFixa { get; }
    public ModeloApresentacaoBotaoInterativoSelecionavel BotaoDose2OrTaxaVariada { get; }

    /// <summary>
    /// A null new value clears the BindingContext.
    /// </summary>
    private static void OnConteudoCentralOperacaoViewModelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((ConteudoCentralOperacao)bindable).BindingContext = newValue;
    }

    /// <summary>O toque no tanque: leva o elemento tocado a quem mostra o conteúdo (o Root põe ali o popup do tanque).</summary>
    public event EventHandler TapFrameTanque;

    /// <summary>
    /// Subscribers receive the tapped element before the view model's tank popup command executes
    /// with a null parameter.
    /// </summary>
    private void AbrirMenuContexto(object sender, EventArgs e)
    {
        TapFrameTanque?.Invoke(sender, e);
        ConteudoCentralOperacaoViewModel.BtnPopUpOperacaoTanque.Execute(null);
    }

    /// <summary>
    /// Each item gets a new frame; the item must expose Estado for the background and NumeroAtuador
    /// for the label.
    /// </summary>
    private DataTemplate CriarTemplateAtuador()
    {
        return new DataTemplate(() =>
        {
            var frameAtuador = new ProportionalFrame();
            // The converter is looked up each time a tile is created, so it must exist in the
            // view's or the application's resources.
            frameAtuador.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("Estado", converter: (IValueConverter)BuscarRecurso("converterBgAtuador")));
            frameAtuador.CornerRadius = 0f;
            frameAtuador.HasShadow = true;
            frameAtuador.HorizontalOptions = LayoutOptions.FillAndExpand;

            var toqueAtuador = new TapGestureRecognizer();
            toqueAtuador.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BtnOperacaoAtuadores", source: conteudoCentralOperacaoView));
            toqueAtuador.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frameAtuador.GestureRecognizers.Add(toqueAtuador);

            var textoAtuador = new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center
            };
            textoAtuador.SetBinding(Label.TextProperty, new Binding("NumeroAtuador"));
            textoAtuador.TextColor = Color.FromRgb(250, 250, 250);
            textoAtuador.VerticalTextAlignment = TextAlignment.Center;

            frameAtuador.Content = textoAtuador;
            return frameAtuador;
        });
    }

    /// <summary>
    /// Checks the view's own resources first, then falls back to the application's, yielding null
    /// when there is no current application.
    /// </summary>
    private object BuscarRecurso(string chave)
    {
        if (Resources != null && Resources.TryGetValue(chave, out var recurso))
            return recurso;
        return Application.Current?.Resources[chave];
    }
}
