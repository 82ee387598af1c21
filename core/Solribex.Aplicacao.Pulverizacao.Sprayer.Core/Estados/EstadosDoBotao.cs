namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados
{
    /// <summary>Estado visual de um botão. As telas usam nomes diferentes para o mesmo estado:
    /// Normal/EstadoNormal, Liga/Pressionado, Desliga/Desativo.</summary>
    public enum EstadosDoBotao
    {
        EstadoNormal,
        Normal = EstadoNormal,
        Atencao,
        Desabilitado,
        Erro,
        Pressionado,
        Liga = Pressionado,
        Desliga = EstadoNormal,
        Desativo = EstadoNormal
    }
}
