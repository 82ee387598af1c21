using System.Linq;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus
{
    /// <summary>
    /// O conteúdo central de navegação do IsoBus: o tanque, a área trabalhada, o rendimento e a velocidade do controlador,
    /// e os atuadores das seções da barra (aberta: Normal; fechada: Pressionado), que abrem e fecham a seção no controlador.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralNavegacaoIsoBusViewModel : IModeloApresentacaoConteudoPrincipal
    {
        private const double MetrosQuadradosPorHectare = 10_000;

        private readonly ControladorPulverizador controlador;
        private readonly Atuador[] atuadores;

        public ConteudoCentralNavegacaoIsoBusViewModel(Tanque tanque, ControladorPulverizador controlador)
        {
            NodoTanquePulverizacaoViewModel = tanque;
            this.controlador = controlador;
            atuadores = Enumerable.Range(1, ControladorPulverizador.QuantidadeDeSecoes).Select(n => new Atuador(n, Estado(n))).ToArray();
            controlador.SecaoAlterada += (_, numero) => atuadores[numero - 1].Estado = Estado(numero);
        }

        /// <summary>O tanque que o nodo do tanque mostra.</summary>
        public Tanque NodoTanquePulverizacaoViewModel { get; }

        /// <summary>Área trabalhada (ha): a que o controlador aplicou.</summary>
        private double AreaTrabalhada => controlador.AreaAplicada / MetrosQuadradosPorHectare;

        /// <summary>Rendimento (ha/h): a área trabalhada pelo tempo em que o controlador aplicou.</summary>
        private double Rendimento => controlador.TempoAplicando.TotalHours > 0 ? AreaTrabalhada / controlador.TempoAplicando.TotalHours : 0;

        /// <summary>O atuador da seção (de 1 a <see cref="ControladorPulverizador.QuantidadeDeSecoes"/>), no estado da seção.</summary>
        public Atuador AtuadorDaSecao(int numero) => atuadores[numero - 1];

        /// <summary>O atuador abre a sua seção fechada e fecha a aberta, no controlador.</summary>
        public void AlternarAtuador(Atuador atuador) => controlador.AlternarSecao(atuador.NumeroAtuador);

        /// <summary>Mostra nos índices a área trabalhada e o rendimento, e no velocímetro a velocidade, agora e a cada passo do controlador.</summary>
        public void AcompanharIndices(ModeloApresentacaoDadoIndiceMetaOperacao areaTrabalhada, ModeloApresentacaoDadoIndiceMetaOperacao rendimento,
                                      VelocimetroComponent velocimetro)
        {
            void Mostrar()
            {
                areaTrabalhada.ValorIndice = AreaTrabalhada;
                rendimento.ValorIndice = Rendimento;
                velocimetro.Velocidade = controlador.Velocidade;
            }

            controlador.AoAvancar += (_, __) => Mostrar();
            Mostrar();
        }

        private EstadosDoBotao Estado(int numero) => controlador.SecaoAberta(numero) ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;
    }
}
