using System;
using System.Globalization;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel
{
    /// <summary>Números e coordenadas como as telas os mostram: vírgula decimal (8,32), graus, minutos e segundos (23°26'09.4'S).</summary>
    public static class FormatoBrasileiro
    {
        private static readonly NumberFormatInfo Numeros = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };

        /// <summary>
        /// The "F" format writes no group separator, so only the comma shows; Numero(8.3249, 2)
        /// gives "8,32".
        /// </summary>
        public static string Numero(double valor, int casas) => valor.ToString("F" + casas, Numeros);

        /// <summary>Uma coordenada em graus, minutos e segundos, com o hemisfério (<paramref name="positivo"/> ou <paramref name="negativo"/>).</summary>
        public static string Coordenada(double graus, char positivo, char negativo)
        {
            // Rounding once, before splitting, keeps seconds from showing 60.0. For example,
            // 23.435944° becomes 843694 tenths, which splits into 23°, 26' and 09.4.
            long decimos = (long)Math.Round(Math.Abs(graus) * 36000); // em décimos de segundo, arredondada como a tela a mostra
            long inteiros = decimos / 36000;
            long minutosInteiros = decimos / 600 % 60;
            double segundos = decimos % 600 / 10.0;
            // Invariant culture, so the seconds keep a dot, unlike Numero.
            return string.Format(CultureInfo.InvariantCulture, "{0}°{1:00}'{2:00.0}'{3}", inteiros, minutosInteiros, segundos, graus < 0 ? negativo : positivo);
        }
    }
}
