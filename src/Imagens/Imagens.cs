// O espaço de nomes das imagens embutidas ("Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.<arquivo>"), que as telas
// nomeiam (nameof(Imagens)). A arte não veio: não há imagens aqui.
namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens
{
}
