/*
 * Resource dictionary whose entries come from its paired XAML file, loaded at construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
	public partial class EstilosDeInformacao : ResourceDictionary
	{
		public EstilosDeInformacao()
		{
			// Loads the XAML-declared entries; without it the dictionary stays empty.
			InitializeComponent();
		}
	}
}
