// Plain stand-in for the sign-in module (Solribex.Aplicacao.Login): the session of a signed-in user.
using System;

namespace Solribex.Aplicacao.Login.Aplicacao.Login
{
    /// <summary>Who is using the app.</summary>
    public sealed class SessaoUsuario
    {
        public SessaoUsuario(string nomeUsuario)
        {
            if (string.IsNullOrWhiteSpace(nomeUsuario))
            {
                throw new ArgumentException("O nome do usuário é obrigatório.", nameof(nomeUsuario));
            }
            NomeUsuario = nomeUsuario.Trim();
        }

        public string NomeUsuario { get; }

        public override string ToString() => NomeUsuario;
    }
}
