/*
 * Builds the ConfigurarSecoes page from its compiled XAML, styles it, and exposes its title to
 * presenter code.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Layout;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarSecoes : ContentPage, PresenterBase<ConfigurarSecoesViewModel, Void, Void>
    {
        public ConfigurarSecoes()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the XAML-defined elements already exist when the
            // style is loaded.
            this.LoadStyle();
        }

        /// <summary>
        /// Explicit implementation that forwards the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
