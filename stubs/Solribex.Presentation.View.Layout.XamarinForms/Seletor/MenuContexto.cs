// Stand-in for the maker's layout library (Seletor): the context menu, a popup next to the view it was opened from.
// It shows its title and one line per item; a tap on an item closes the menu and runs the item's command, or opens
// the item's sub-menu. No renderer: the anchor and the position are held.
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum PosicaoMenuContexto
    {
        Center,
        Centro = Center,
        TopCenter,
        BottomCenter
    }

    public enum AlinhamentoTexto
    {
        Esquerda,
        Center,
        Centro = Center,
        Direita
    }

    public class MenuContexto : PopupPage
    {
        private float larguraBorda, raioBorda;
        private Color corBorda = Color.Default, corFundoTitulo = Color.Default;
        private AlinhamentoTexto alinhamentoTitulo = AlinhamentoTexto.Center;
        private double tamanhoFonteTitulo = 24, tamanhoFonteItem = 24;
        private Thickness margemDosItens, margemDoTitulo;

        public MenuContexto(IModeloApresentacaoMenuContexto modelo, Xamarin.Forms.View ancora, PosicaoMenuContexto posicao = PosicaoMenuContexto.Center)
        {
            Modelo = modelo;
            Ancora = ancora;
            Posicao = posicao;
            Montar();
        }

        public IModeloApresentacaoMenuContexto Modelo { get; }

        /// <summary>A view junto da qual o menu aparece.</summary>
        public Xamarin.Forms.View Ancora { get; }

        public PosicaoMenuContexto Posicao { get; }

        public float LarguraBorda { get => larguraBorda; set { larguraBorda = value; Montar(); } }
        public float RaioBorda { get => raioBorda; set { raioBorda = value; Montar(); } }
        public Color CorBorda { get => corBorda; set { corBorda = value; Montar(); } }
        public Color CorFundoTitulo { get => corFundoTitulo; set { corFundoTitulo = value; Montar(); } }
        public AlinhamentoTexto AlinhamentoTitulo { get => alinhamentoTitulo; set { alinhamentoTitulo = value; Montar(); } }
        public double TamanhoFonteTitulo { get => tamanhoFonteTitulo; set { tamanhoFonteTitulo = value; Montar(); } }
        public double TamanhoFonteItem { get => tamanhoFonteItem; set { tamanhoFonteItem = value; Montar(); } }
        public Thickness MargemDosItens { get => margemDosItens; set { margemDosItens = value; Montar(); } }
        public Thickness MargemDoTitulo { get => margemDoTitulo; set { margemDoTitulo = value; Montar(); } }

        private void Montar()
        {
            var lista = new StackLayout();
            if (!string.IsNullOrEmpty(Modelo?.Titulo))
            {
                lista.Children.Add(new Label
                {
                    Text = Modelo.Titulo,
                    FontSize = TamanhoFonteTitulo,
                    Margin = MargemDoTitulo,
                    BackgroundColor = CorFundoTitulo,
                    HorizontalTextAlignment = AlinhamentoTitulo == AlinhamentoTexto.Esquerda ? TextAlignment.Start
                        : AlinhamentoTitulo == AlinhamentoTexto.Direita ? TextAlignment.End : TextAlignment.Center
                });
            }
            foreach (var item in Modelo?.Itens ?? new System.Collections.ObjectModel.ObservableCollection<IModeloApresentacaoItemMenu>())
            {
                var linha = new Label { Text = item.Texto, FontSize = TamanhoFonteItem, Margin = MargemDosItens };
                linha.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Escolher(item)) });
                lista.Children.Add(linha);
            }
            Content = new Frame { Content = lista, BorderColor = CorBorda, CornerRadius = RaioBorda, Padding = new Thickness(LarguraBorda) };
        }

        private async void Escolher(IModeloApresentacaoItemMenu item)
        {
            await PopupNavigation.Instance.RemovePageAsync(this, true);
            if (item.SubMenu != null)
            {
                await PopupNavigation.Instance.PushAsync(new MenuContexto(item.SubMenu, Ancora, Posicao)
                {
                    LarguraBorda = LarguraBorda, RaioBorda = RaioBorda, CorBorda = CorBorda, CorFundoTitulo = CorFundoTitulo,
                    AlinhamentoTitulo = AlinhamentoTitulo, TamanhoFonteTitulo = TamanhoFonteTitulo, TamanhoFonteItem = TamanhoFonteItem,
                    MargemDosItens = MargemDosItens, MargemDoTitulo = MargemDoTitulo
                }, true);
            }
            else if (item.Comando?.CanExecute(null) == true)
            {
                item.Comando.Execute(null);
            }
        }
    }
}
