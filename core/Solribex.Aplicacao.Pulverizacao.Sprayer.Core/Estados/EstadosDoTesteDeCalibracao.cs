/*
 * Names the calibration test's states, from stopped through pulse collection and calculation to
 * failure.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados
{
    public enum EstadosDoTesteDeCalibracao
    {
        ParadoTempoDoTeste,
        EstabilizandoFluxometro,
        ColetandoPulsos,
        CalculandoPulsos,
        Falha
    }
}
