// Stand-in for the sprayer controller (see ControladorPulverizador.cs): the time it has spent applying, that is with
// the application on (the command not off), which the report shows and the yield (ha/h) divides by.
using System;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        public ControladorPulverizador()
        {
            AoAvancar += (_, intervalo) => { if (Modo != ModoDoComando.Desligado) TempoAplicando += intervalo; };
        }

        /// <summary>Tempo com a aplicação ligada desde o início.</summary>
        public TimeSpan TempoAplicando { get; private set; }
    }
}
