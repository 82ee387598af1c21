/*
 * Picks one of three image paths from the states of three sections bound through a multi-binding.
 * Convert turns the three inputs into section states and caches them in an array. It returns the
 * path of the first selected section, checked in order one, two, three, and falls back to the
 * first path. ConvertBack hands back that cached array, so it reflects only the most recent
 * three-value Convert call.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    public class ConversorMultiploImgSecoes : IMultiValueConverter
    {
        private object[] originalValues = new object[3];
        public string PathImageSecaoUm { get; set; }
        public string PathImageSecaoDois { get; set; }
        public string PathImageSecaoTres { get; set; }
    
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // With no inputs at all the first path is returned, the same default used when no
            // section is selected.
            if (values == null || values.Length == 0) return PathImageSecaoUm;      
            
            if(values.Length == 3)
            {
                // A null input counts as NaoSelecionada. Any other input must unbox to
                // EstadosDasSecoes, or the cast throws.
                originalValues[0] = values[0] == null ? EstadosDasSecoes.NaoSelecionada : (EstadosDasSecoes)values[0];
                originalValues[1] = values[1] == null ? EstadosDasSecoes.NaoSelecionada : (EstadosDasSecoes)values[1];
                originalValues[2] = values[2] == null ? EstadosDasSecoes.NaoSelecionada : (EstadosDasSecoes)values[2];

                // The order of the checks sets the priority: if sections one and three are both
                // Selecionada, PathImageSecaoUm wins.
                if ((EstadosDasSecoes)originalValues[0] == EstadosDasSecoes.Selecionada)
                {
                    return PathImageSecaoUm;
                }
                else if ((EstadosDasSecoes)originalValues[1] == EstadosDasSecoes.Selecionada)
                {
                    return PathImageSecaoDois;
                }
                else if ((EstadosDasSecoes)originalValues[2] == EstadosDasSecoes.Selecionada)
                {
                    return PathImageSecaoTres;
                }
                else
                {
                    return PathImageSecaoUm;
                }
            }
            // Any input count other than zero or three returns the input array itself, unchanged.
            return values;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Returns the same array instance that the last three-value Convert filled; before any
            // such call its three slots are null.
            return originalValues;
        }
    }
}
