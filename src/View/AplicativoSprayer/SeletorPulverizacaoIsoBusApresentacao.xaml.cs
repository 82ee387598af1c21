/*
 * Xamarin.Forms view for a SeletorPulverizacaoIsoBus model, built from XAML compiled at build
 * time, with property-change notification added by the PropertyChanged weaver; it hands its model
 * and synchronization context to the generic sprayer selector base and overrides the base's
 * handler for the model's property changes.
 */
using System.ComponentModel;
using System.Threading;
using System.Timers;

using PropertyChanged;

using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class SeletorPulverizacaoIsoBusApresentacao : SeletorConfiguracaoApresentacaoSprayer<SeletorPulverizacaoIsoBus>
    {
        #region Variáveis de Instância

        #endregion

        #region Construtores

        public SeletorPulverizacaoIsoBusApresentacao(SeletorPulverizacaoIsoBus modeloApresentacao, SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
        {
            // Builds the controls declared in the XAML; it runs after the base constructor has
            // taken the model.
            InitializeComponent();
        }

        #endregion

        #region Métodos de Eventos

        /// <summary>
        /// Compares against nameof so a rename of ConteudoAtual stays in step with this check.
        /// </summary>
        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SeletorPulverizacaoIsoBus.ConteudoAtual))
            {
            }
        }

        #endregion
    }
}
