/*
 * Loads this page's XAML at runtime, binds the named page element to a field, and exposes the page
 * title through the presenter handle.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste
{
    public partial class TesteDeCalibracaoDoComandoInformacao : ContentPage, Presentation.View.UseCase.PresenterBase<TesteDeCalibracaoDoComandoInformacaoViewModel, Login.Aplicacao.Login.SessaoUsuario, Void>
    {
        string Presentation.View.PresenterHandle.Title => this.Title;

        private void __InitComponentRuntime()
        {
            // This must run before the lookup below, because named elements exist only after the
            // XAML has been loaded.
            this.LoadFromXaml(typeof(TesteDeCalibracaoDoComandoInformacao));

            this.TelaTesteDeCalibracaoDoComandoInformacao = this.FindByName<ContentPage>("TelaTesteDeCalibracaoDoComandoInformacao");
        }
    }
}
