using System;
using System.Globalization;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel
{
    /// <summary>Números e coordenadas como as telas os mostram: vírgula decimal (8,32), graus, minutos e segundos (23°26'09.4'S).</summary>
    public static class FormatoBrasileiro
    {
        private static readonly NumberFormatInfo Numeros = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };

        public static string Numero(double valor, int casas) => valor.ToString("F" + casas, Numeros);

        /// <summary>Uma coordenada em graus, minutos e segundos, com o hemisfério (<paramref name="positivo"/> ou <paramref name="negativo"/>).</summary>
        public static string Coordenada(double graus, char positivo, char negativo)
        {
            double absoluto = Math.Abs(graus);
            int inteiros = (int)absoluto;
            double minutos = (absoluto - inteiros) * 60;
            int minutosInteiros = (int)minutos;
            double segundos = (minutos - minutosInteiros) * 60;
            return string.Format(CultureInfo.InvariantCulture, "{0}°{1:00}'{2:00.0}'{3}", inteiros, minutosInteiros, segundos, graus < 0 ? negativo : positivo);
        }
    }
}
