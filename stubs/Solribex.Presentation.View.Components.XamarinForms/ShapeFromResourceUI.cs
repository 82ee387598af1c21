// Stand-in for the maker's components library: the map drawn from shape resources. A renderer is not rebuilt: it holds what it is given.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class ShapeFromResourceUI : ContentView
    {
        public static readonly BindableProperty DrawGridProperty = Criar(nameof(DrawGrid), typeof(bool));
        public static readonly BindableProperty ShapesProperty = Criar(nameof(Shapes), typeof(object));
        public static readonly BindableProperty VehicleProperty = Criar(nameof(Vehicle), typeof(object));
        public static readonly BindableProperty ViewHeightProperty = Criar(nameof(ViewHeight), typeof(double));
        public static readonly BindableProperty ViewModeProperty = Criar(nameof(ViewMode), typeof(object));
        public static readonly BindableProperty ViewWidthProperty = Criar(nameof(ViewWidth), typeof(double));
        public static readonly BindableProperty ZoomProperty = Criar(nameof(Zoom), typeof(double));

        public bool DrawGrid { get => (bool)GetValue(DrawGridProperty); set => SetValue(DrawGridProperty, value); }
        public object Shapes { get => GetValue(ShapesProperty); set => SetValue(ShapesProperty, value); }
        public object Vehicle { get => GetValue(VehicleProperty); set => SetValue(VehicleProperty, value); }
        public double ViewHeight { get => (double)GetValue(ViewHeightProperty); set => SetValue(ViewHeightProperty, value); }
        public object ViewMode { get => GetValue(ViewModeProperty); set => SetValue(ViewModeProperty, value); }
        public double ViewWidth { get => (double)GetValue(ViewWidthProperty); set => SetValue(ViewWidthProperty, value); }
        public double Zoom { get => (double)GetValue(ZoomProperty); set => SetValue(ZoomProperty, value); }

        static BindableProperty Criar(string nome, System.Type tipo) =>
            BindableProperty.Create(nome, tipo, typeof(ShapeFromResourceUI), tipo.IsValueType ? System.Activator.CreateInstance(tipo) : null);
    }
}
