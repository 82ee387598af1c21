// Stand-in for the maker's layout library: a bordered selection list. No renderer: one Label per item; a tap on one selects it.
using System.Collections;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao
{
    public enum EnumDirecaoSeta
    {
        Baixo,
        Cima,
        Esquerda,
        Direita
    }

    /// <summary>
    /// Shows ListaItens, one Label per item; tapping an item makes it ItemSelecionado (TwoWay by default). The selected
    /// item's Label has StyleId "Selecionado".
    /// </summary>
    public class ListaSelecaoBorda : ContentView
    {
        public static readonly BindableProperty ListaItensProperty =
            BindableProperty.Create(nameof(ListaItens), typeof(IEnumerable), typeof(ListaSelecaoBorda),
                propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).Mostrar());

        public static readonly BindableProperty ItemSelecionadoProperty =
            BindableProperty.Create(nameof(ItemSelecionado), typeof(object), typeof(ListaSelecaoBorda), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).Mostrar());

        public static readonly BindableProperty DirecaoSetaProperty =
            BindableProperty.Create(nameof(DirecaoSeta), typeof(EnumDirecaoSeta), typeof(ListaSelecaoBorda), EnumDirecaoSeta.Baixo);

        public static readonly BindableProperty TamanhoFonteProperty =
            BindableProperty.Create(nameof(TamanhoFonte), typeof(double), typeof(ListaSelecaoBorda), 20.0);

        public static readonly BindableProperty AtributosFonteProperty =
            BindableProperty.Create(nameof(AtributosFonte), typeof(FontAttributes), typeof(ListaSelecaoBorda), FontAttributes.None);

        public static readonly BindableProperty ExibirBarraFiltroProperty =
            BindableProperty.Create(nameof(ExibirBarraFiltro), typeof(bool), typeof(ListaSelecaoBorda), false);

        private readonly StackLayout itens = new StackLayout();

        public ListaSelecaoBorda()
        {
            Content = itens;
        }

        public IEnumerable ListaItens { get => (IEnumerable)GetValue(ListaItensProperty); set => SetValue(ListaItensProperty, value); }
        public object ItemSelecionado { get => GetValue(ItemSelecionadoProperty); set => SetValue(ItemSelecionadoProperty, value); }
        public EnumDirecaoSeta DirecaoSeta { get => (EnumDirecaoSeta)GetValue(DirecaoSetaProperty); set => SetValue(DirecaoSetaProperty, value); }
        public double TamanhoFonte { get => (double)GetValue(TamanhoFonteProperty); set => SetValue(TamanhoFonteProperty, value); }
        public FontAttributes AtributosFonte { get => (FontAttributes)GetValue(AtributosFonteProperty); set => SetValue(AtributosFonteProperty, value); }
        public bool ExibirBarraFiltro { get => (bool)GetValue(ExibirBarraFiltroProperty); set => SetValue(ExibirBarraFiltroProperty, value); }

        private void Mostrar()
        {
            itens.Children.Clear();
            if (ListaItens == null) return;
            foreach (object item in ListaItens)
            {
                var rotulo = new Label
                {
                    Text = item?.ToString(),
                    StyleId = Equals(item, ItemSelecionado) ? "Selecionado" : null,
                };
                rotulo.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ItemSelecionado = item) });
                itens.Children.Add(rotulo);
            }
        }
    }
}
