using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores
{
    /// <summary>Um atuador (seção) da barra, com o número que a tela mostra e o estado do seu botão.</summary>
    [AddINotifyPropertyChangedInterface]
    public class Atuador
    {
        public Atuador(int numeroAtuador, EstadosDoBotao estado)
        {
            NumeroAtuador = numeroAtuador;
            Estado = estado;
        }

        public int NumeroAtuador { get; }

        public EstadosDoBotao Estado { get; set; }

        /// <summary>Liga o atuador desligado e desliga o ligado.</summary>
        public void Alternar()
        {
            Estado = Estado == EstadosDoBotao.Pressionado ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;
        }
    }
}
