// Stand-in for the sprayer controller's messages (Solribex.Maquina.Mensagens): the identity of the controller the app
// drives, and a working session opened on it (what a Seletor page runs with).
using System;

namespace Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados
{
    public sealed class IdentidadeDispositivoControlando
    {
        public IdentidadeDispositivoControlando(string nome, int endereco)
        {
            Nome = nome;
            Endereco = endereco;
        }

        public string Nome { get; }

        /// <summary>Endereço do controlador no barramento.</summary>
        public int Endereco { get; }

        public override string ToString() => $"{Nome} ({Endereco})";
    }
}

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados
{
    using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;

    public sealed class SessaoDoDispositivo
    {
        public SessaoDoDispositivo(IdentidadeDispositivoControlando dispositivo, DateTime inicio)
        {
            Dispositivo = dispositivo;
            Inicio = inicio;
        }

        public IdentidadeDispositivoControlando Dispositivo { get; }

        public DateTime Inicio { get; }
    }
}
