// Plain stand-in for the sign-in module (Solribex.Aplicacao.Login): hands out a session for a user name.
// There is no password check and no licence logic: the sign-in services are not rebuilt here.
using System;
using Solribex.Aplicacao.Login.Aplicacao.Login;

namespace Solribex.Aplicacao.Login.Aplicacao
{
    public sealed class ServicoLogin
    {
        /// <summary>The session handed out last, or null before anyone signed in (or after Sair).</summary>
        public SessaoUsuario SessaoAtual { get; private set; }

        /// <summary>Signs <paramref name="nomeUsuario"/> in and returns the new session.</summary>
        public SessaoUsuario Entrar(string nomeUsuario)
        {
            SessaoAtual = new SessaoUsuario(nomeUsuario, DateTime.Now);
            return SessaoAtual;
        }

        /// <summary>Ends the current session.</summary>
        public void Sair()
        {
            SessaoAtual = null;
        }
    }
}
