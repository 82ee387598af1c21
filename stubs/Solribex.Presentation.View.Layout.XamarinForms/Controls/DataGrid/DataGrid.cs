// Stand-in for the maker's layout library: DataGrid, a table with a header row (the columns' Header) and one row per
// item of ItemsSource, each cell showing the item's PropertyName value. No renderer: it is a Grid of labels.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid
{
    public class DataGridColumn : BindableObject
    {
        public string Header { get; set; }
        public string PropertyName { get; set; }
        public LayoutOptions VerticalContentAlignment { get; set; } = LayoutOptions.Center;
    }

    public class DataGrid : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid),
            propertyChanged: (b, antigo, novo) => ((DataGrid)b).Observar(antigo as INotifyCollectionChanged, novo as INotifyCollectionChanged));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataGrid()
        {
            Columns.CollectionChanged += AoMudar;
        }

        public ObservableCollection<DataGridColumn> Columns { get; } = new ObservableCollection<DataGridColumn>();

        public Color BorderColor { get; set; }
        public double BorderThickness { get; set; }
        public Color HeaderBackgroundColor { get; set; }
        public double HeaderFontSize { get; set; }
        public Color HeaderTextColor { get; set; }

        private void Observar(INotifyCollectionChanged antigo, INotifyCollectionChanged novo)
        {
            if (antigo != null) antigo.CollectionChanged -= AoMudar;
            if (novo != null) novo.CollectionChanged += AoMudar;
            Montar();
        }

        private void AoMudar(object sender, NotifyCollectionChangedEventArgs e) => Montar();

        /// <summary>The header row, then a row of cells per item.</summary>
        private void Montar()
        {
            Children.Clear();
            for (int c = 0; c < Columns.Count; c++)
                Children.Add(new Label { Text = Columns[c].Header, BackgroundColor = HeaderBackgroundColor, TextColor = HeaderTextColor, FontSize = HeaderFontSize }, c, 0);
            int linha = 1;
            foreach (object item in ItemsSource ?? new object[0])
            {
                for (int c = 0; c < Columns.Count; c++)
                {
                    var celula = new Label { BindingContext = item, VerticalOptions = Columns[c].VerticalContentAlignment };
                    celula.SetBinding(Label.TextProperty, new Binding(Columns[c].PropertyName));
                    Children.Add(celula, c, linha);
                }
                linha++;
            }
        }
    }
}
