/*
 * Turns the GPS readings of a ControladorPulverizador into display strings. Atualizar rebuilds
 * every property from the controller once in the constructor, again on each AoAvancar step and
 * again whenever the screen is run, so the screen never shows a value older than the last step.
 * Back navigation comes from ModeloApresentacaoComVoltar.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao
{
    /// <summary>Informação do GPS: data, hora, posição, altitude, velocidade, rumo, satélites e HDOP que o controlador
    /// informa, atualizados a cada leitura.</summary>
    [AddINotifyPropertyChangedInterface]
    public class InformacaoDoGpsViewModel : ModeloApresentacaoComVoltar<Void>
    {
        private readonly ControladorPulverizador controlador;

        public InformacaoDoGpsViewModel(ControladorPulverizador controlador)
        {
            this.controlador = controlador;
            controlador.AoAvancar += (s, e) => Atualizar();
            Atualizar();
        }

        public string Data { get; private set; }
        public string Hora { get; private set; }
        public string Latitude { get; private set; }
        public string Longitude { get; private set; }
        public string Altitude { get; private set; }
        public string Velocidade { get; private set; }
        public string Rumo { get; private set; }
        public string Satelites { get; private set; }
        public string Hdop { get; private set; }

        protected override Task OnRunAsync(Void input, CancellationToken cancellationToken)
        {
            Atualizar();
            return Task.CompletedTask;
        }

        private void Atualizar()
        {
            // DataHora is converted to local time before formatting; ToLocalTime treats a DateTime
            // of unspecified kind as UTC.
            DateTime agora = controlador.DataHora.ToLocalTime();
            // The invariant culture keeps the slash and colon separators fixed whatever the device
            // culture is.
            Data = agora.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            Hora = agora.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            Latitude = FormatoBrasileiro.Coordenada(controlador.Latitude, 'N', 'S');
            Longitude = FormatoBrasileiro.Coordenada(controlador.Longitude, 'E', 'W');
            // Rounds to whole metres, so 512.6 becomes "513 m"; unlike the lines around it, this
            // one formats with the current culture.
            Altitude = $"{controlador.Altitude:0} m";
            Velocidade = FormatoBrasileiro.Numero(controlador.Velocidade, 2) + " km/h";
            Rumo = FormatoBrasileiro.Numero(controlador.Rumo, 1) + "°";
            Satelites = controlador.Satelites.ToString();
            Hdop = FormatoBrasileiro.Numero(controlador.Hdop, 2);
        }
    }
}
