// Stand-in for the maker's layout library: the enum picker. No renderer: it lists the values of EnumType, one Label each
// (as the selection list does); a tap on one makes it SelectedItem.
using System;
using System.Runtime.CompilerServices;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class EnumPopupView : ListaSelecaoBorda
    {
        public static readonly BindableProperty EnumTypeProperty = BindableProperty.Create(nameof(EnumType), typeof(Type), typeof(EnumPopupView), null,
            propertyChanged: (b, o, n) => ((EnumPopupView)b).ListaItens = n == null ? null : Enum.GetValues((Type)n));

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(EnumPopupView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((EnumPopupView)b).ItemSelecionado = n);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(EnumPopupView), 20.0);

        public Type EnumType { get => (Type)GetValue(EnumTypeProperty); set => SetValue(EnumTypeProperty, value); }

        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(ItemSelecionado)) SelectedItem = ItemSelecionado;
        }
    }
}
