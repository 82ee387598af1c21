/*
 * Gives the two states a section can have: not selected or selected.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados
{
    public enum EstadosDasSecoes
    {
        NaoSelecionada,
        Selecionada
    }
}
