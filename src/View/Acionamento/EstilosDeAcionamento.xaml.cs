/*
 * Code-behind for a Xamarin.Forms resource dictionary whose entries are declared in XAML markup.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento {
    public partial class EstilosDeAcionamento : global::Xamarin.Forms.ResourceDictionary {
        
        public EstilosDeAcionamento() {
            // Loads the entries from the XAML markup; without this call, the declared resources
            // are never added.
            this.InitializeComponent();
        }
    }
}
