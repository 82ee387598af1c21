// Stand-in for the maker's layout library: turns an embedded image id ("...Sprayer.Imagens.x.png") into an ImageSource.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Converters
{
    public class StringToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string id && id.Length > 0 ? ImageSource.FromResource(id) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
