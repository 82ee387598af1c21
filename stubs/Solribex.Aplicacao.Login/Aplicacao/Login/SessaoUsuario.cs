// Plain stand-in for the sign-in module (Solribex.Aplicacao.Login): the session of a signed-in user.
using System;

namespace Solribex.Aplicacao.Login.Aplicacao.Login
{
    /// <summary>Who is using the app, and since when.</summary>
    public sealed class SessaoUsuario
    {
        public SessaoUsuario(string nomeUsuario, DateTime inicio)
        {
            if (string.IsNullOrWhiteSpace(nomeUsuario))
            {
                throw new ArgumentException("O nome do usuário é obrigatório.", nameof(nomeUsuario));
            }
            NomeUsuario = nomeUsuario.Trim();
            Inicio = inicio;
        }

        public string NomeUsuario { get; }

        public DateTime Inicio { get; }

        public override string ToString() => NomeUsuario;
    }
}
