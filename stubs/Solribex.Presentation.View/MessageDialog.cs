// Stand-in for Solribex.Presentation.View (the maker's framework): the message-dialog service that screens ask for.
namespace Solribex.Presentation.View
{
    /// <summary>
    /// Injected into ConteudoCentralConfiguracaoPonteHVeiculoNenhum, which never calls it: the stand-in has no members,
    /// it only lets the container build the screens that ask for it.
    /// </summary>
    public sealed class MessageDialog
    {
    }
}
