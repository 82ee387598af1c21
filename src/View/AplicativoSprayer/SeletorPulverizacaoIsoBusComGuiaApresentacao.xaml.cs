namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
   using PropertyChanged;
   using System.ComponentModel;
   using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
   using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
   using Xamarin.Forms;
   using Xamarin.Forms.Xaml;

    //   In Xamarin Forms, Xaml pages should be XamlC compiled. XamlC is a compilation step which validates the Xaml
    //   at compile time and generates a strongly typed binary rather than a dynamically loaded Xaml resource.
    [XamlCompilation(XamlCompilationOptions.Compile)]  
    [AddINotifyPropertyChangedInterface]
    public partial class SeletorPulverizacaoIsoBusComGuiaApresentacao: SeletorConfiguracaoApresentacaoSprayer<SeletorPulverizacaoIsoBusVeiculoGuia>
    {
        public SeletorPulverizacaoIsoBusComGuiaApresentacao(SeletorPulverizacaoIsoBusVeiculoGuia modeloApresentacao, System.Threading.SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
        {
            // Builds the controls declared in the XAML. It must run in the constructor before any
            // named element is touched, since those fields stay null until then.
            InitializeComponent();
        }

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name comes from nameof, so renaming ConteudoAtual keeps this comparison in step.
            if (e.PropertyName == nameof(Core.ViewModel.AplicativoSprayer.SeletorPulverizacaoIsoBusVeiculoGuia.ConteudoAtual))
            {
            }

        } 



    }



}
