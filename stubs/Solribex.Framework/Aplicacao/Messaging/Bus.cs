// Stand-in for the maker's application framework: the message bus between the app's parts. The screens here only
// receive it (none publishes or subscribes), so it has no member.
namespace Solribex.Framework.Aplicacao.Messaging
{
    public sealed class Bus
    {
    }
}
