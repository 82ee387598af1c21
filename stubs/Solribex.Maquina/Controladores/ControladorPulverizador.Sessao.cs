// Stand-in for the sprayer controller (see ControladorPulverizador.cs): its identity and the working sessions opened on
// it (a Seletor page runs with one).
using System;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        public IdentidadeDispositivoControlando Identidade { get; } = new IdentidadeDispositivoControlando("Pulverizador", 1);

        /// <summary>Abre uma sessão de trabalho neste controlador, começando agora (no tempo do controlador).</summary>
        public SessaoDoDispositivo AbrirSessao() => new SessaoDoDispositivo(Identidade, DateTime.Now);
    }
}
