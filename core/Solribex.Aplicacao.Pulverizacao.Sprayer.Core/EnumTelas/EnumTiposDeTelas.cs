namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas
{
    /// <summary>As telas (grupos da barra esquerda) de uma página Seletor.</summary>
    public enum EnumTiposDeTelas
    {
        Operacao,
        Configuracao,
        Navegacao,
        Relatorio
    }
}
