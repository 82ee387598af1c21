namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados
{
    /// <summary>O tipo da botoeira de trabalho (o que diz ao aplicativo que a máquina está trabalhando).</summary>
    public enum TipoDeBotoeira
    {
        Interruptor,
        Pedal,
        SensorIndutivo
    }
}
