/*
 * Declares this view's two-way bindable presentation-model property and a runtime initializer that
 * loads the XAML, then copies two named child elements into fields.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor
{
    public partial class ConteudoCentralNavegacaoTransistor : ContentView
    {
        #region Atributes XmlContentON

        /// <summary>
        /// Registered under the name "Conteudo", not this field's name; each change runs
        /// OnModeloApresentacaoChanged, and the default is null.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
           BindableProperty.Create("Conteudo", typeof(ConteudoCentralNavegacaoTransistorViewModel), typeof(ConteudoCentralNavegacaoTransistor), null, BindingMode.TwoWay, null, OnModeloApresentacaoChanged);

        #endregion
        #region InitilizeComponents

        private void __InitComponentRuntime()
        {
            // The XAML must load first, because FindByName only finds names that the loaded markup
            // registered.
            Extensions.LoadFromXaml<ConteudoCentralNavegacaoTransistor>(this, typeof(ConteudoCentralNavegacaoTransistor));
            this.navegacaoTransistorComGuia = NameScopeExtensions.FindByName<ContentView>(this, "navegacaoTransistorComGuia");
            this.MapaShapeMaquinaUiComponent= NameScopeExtensions.FindByName<Solribex.Presentation.View.Components.XamarinForms.Maquina.Components.MapaShapeMaquinaUI>(this, "MapaShapeMaquinaUiComponent");
        }

        #endregion
    }
}
