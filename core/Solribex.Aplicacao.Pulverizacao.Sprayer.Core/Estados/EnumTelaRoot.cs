/*
 * Names the three root screens: operation, configuration and navigation.
 */
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados
{
    public enum EnumTelaRoot
    {
        Operacao,
        Configuracao,
        Navegacao
    }
}
