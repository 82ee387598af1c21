using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeInstalacao : ContentPage, PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {

        string PresenterHandle.Title
        {
            get => base.Title;
        }

    }

}
