// Stand-in for the maker's Xamarin.Forms components library: a one-line text entry ("editor without Enter") that
// shows the text bound to Bind and reports the user's text, without line breaks, through OnChangedTextCorrigido.
using System;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class EditorSemEnter : Entry
    {
        public static readonly BindableProperty BindProperty =
            BindableProperty.Create(nameof(Bind), typeof(string), typeof(EditorSemEnter), null,
                                    propertyChanged: (b, _, novo) => ((EditorSemEnter)b).MostrarBind((string)novo));

        public static readonly BindableProperty EdicaoProperty =
            BindableProperty.Create(nameof(Edicao), typeof(string), typeof(EditorSemEnter), null);

        public static readonly BindableProperty CamelCaseParaNomeClasseProperty =
            BindableProperty.Create(nameof(CamelCaseParaNomeClasse), typeof(string), typeof(EditorSemEnter), null);

        public static readonly BindableProperty EstiloPontoProperty =
            BindableProperty.Create(nameof(EstiloPonto), typeof(string), typeof(EditorSemEnter), null);

        public static readonly BindableProperty FocusProperty =
            BindableProperty.Create(nameof(Focus), typeof(bool), typeof(EditorSemEnter), false,
                                    propertyChanged: (b, _, novo) => { if ((bool)novo) ((EditorSemEnter)b).PedirFoco(); });

        private bool mostrandoBind;
        private string anteriorACorrecao;
        private bool corrigindo;

        public EditorSemEnter()
        {
            TextChanged += AoMudarTexto;
        }

        /// <summary>The user changed the text; the event carries the old and new text without line breaks.</summary>
        public event EventHandler<TextChangedEventArgs> OnChangedTextCorrigido;

        /// <summary>The text to show (the entry's Text follows it).</summary>
        public string Bind
        {
            get => (string)GetValue(BindProperty);
            set => SetValue(BindProperty, value);
        }

        /// <summary>The kind of editing (as written in XAML, e.g. "Semeadura").</summary>
        public string Edicao
        {
            get => (string)GetValue(EdicaoProperty);
            set => SetValue(EdicaoProperty, value);
        }

        /// <summary>The class name, written in CamelCase, of what is edited (as written in XAML, e.g. "Subir").</summary>
        public string CamelCaseParaNomeClasse
        {
            get => (string)GetValue(CamelCaseParaNomeClasseProperty);
            set => SetValue(CamelCaseParaNomeClasseProperty, value);
        }

        /// <summary>How the decimal point is written (as written in XAML, e.g. "Numerico").</summary>
        public string EstiloPonto
        {
            get => (string)GetValue(EstiloPontoProperty);
            set => SetValue(EstiloPontoProperty, value);
        }

        /// <summary>Set to true to ask for the keyboard focus.</summary>
        public new bool Focus
        {
            get => (bool)GetValue(FocusProperty);
            set => SetValue(FocusProperty, value);
        }

        private void MostrarBind(string texto)
        {
            mostrandoBind = true;
            try
            {
                Text = SemQuebras(texto);
            }
            finally
            {
                mostrandoBind = false;
            }
        }

        private void PedirFoco() => base.Focus();

        private void AoMudarTexto(object sender, TextChangedEventArgs e)
        {
            string corrigido = SemQuebras(e.NewTextValue);
            if (!string.Equals(corrigido, e.NewTextValue, StringComparison.Ordinal))
            {
                // put the corrected text back; that raises TextChanged again, handled below with the text from before
                anteriorACorrecao = SemQuebras(e.OldTextValue);
                corrigindo = true;
                try
                {
                    Text = corrigido;
                }
                finally
                {
                    corrigindo = false;
                }
                return;
            }
            string anterior = corrigindo ? anteriorACorrecao : SemQuebras(e.OldTextValue);
            if (!mostrandoBind && !string.Equals(anterior, corrigido, StringComparison.Ordinal))
            {
                OnChangedTextCorrigido?.Invoke(this, new TextChangedEventArgs(anterior, corrigido));
            }
        }

        private static string SemQuebras(string texto) =>
            texto?.Replace("\r\n", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
    }
}
