// Plain stand-in for the sign-in module (Solribex.Aplicacao.Login): hands out a session for a user name.
// There is no password check and no licence logic: the sign-in services are not rebuilt here.
using Solribex.Aplicacao.Login.Aplicacao.Login;

namespace Solribex.Aplicacao.Login.Aplicacao
{
    public sealed class ServicoLogin
    {
        /// <summary>Signs <paramref name="nomeUsuario"/> in and returns the new session.</summary>
        public SessaoUsuario Entrar(string nomeUsuario)
        {
            return new SessaoUsuario(nomeUsuario);
        }
    }
}
