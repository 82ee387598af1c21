using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao
{
    /// <summary>
    /// Endereço da eletrônica: a tabela dos componentes ligados ao controlador (tipo, componente, endereços do módulo e
    /// da saída, mapa do cabo) e o esquema do comando, dos sensores de pressão, do corte das seções e dos atuadores, cada
    /// um verde enquanto trabalha; tocar cada parte do esquema abre o seu popup.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaViewModel : ModeloApresentacaoComVoltar<Void>
    {
        private readonly ControladorPulverizador controlador;

        public IList<ComponenteEletronico> ListaDeEnderecoEletronica { get; }

        public IList<ComponenteDoMapa> Comandos { get; }

        public IList<ComponenteDoMapa> Sensores { get; }

        public IList<ComponenteDoMapa> Secoes { get; }

        public IList<ComponenteDoMapa> Atuadores { get; }

        /// <summary>
        /// Estado do botao de aspersão da tela em questão
        /// </summary>
        public EstadosDoBotao EstadoBotaoAtuador { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand PopUpEnderecoDaEletronicaComando { get; }
        public SynchronizedCommand PopUpEnderecoDaEletronicaSensorDePressao { get; }
        public SynchronizedCommand PopUpEnderecoDaEletronicaCorteDasSecoes { get; }
        public SynchronizedCommand PopUpEnderecoDaEletronicaAtuadorDaSecao { get; }

        public EnderecoDaEletronicaViewModel(ControladorPulverizador controlador,
            Factory<PresenterBase<EnderecoDaEletronicaComandoPopUpViewModel, Void, Void>> fabricaComando,
            Factory<PresenterBase<EnderecoDaEletronicaSensorDePressaoPopUpViewModel, Void, Void>> fabricaSensorDePressao,
            Factory<PresenterBase<EnderecoDaEletronicaCorteDasSecoesPopUpViewModel, Void, Void>> fabricaCorteDasSecoes,
            Factory<PresenterBase<EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel, Void, Void>> fabricaAtuadorDaSecao)
        {
            this.controlador = controlador;
            // A copy taken once: components the controller lists later do not appear in the table.
            ListaDeEnderecoEletronica = controlador.Eletronica.ToList();
            // Each scheme list keeps only the components of one Tipo, in the controller's order. A
            // type with no components gives an empty list.
            Comandos = Mapa(ControladorPulverizador.TipoComando);
            Sensores = Mapa(ControladorPulverizador.TipoSensor);
            Secoes = Mapa(ControladorPulverizador.TipoSecao);
            Atuadores = Mapa(ControladorPulverizador.TipoAtuador);
            PopUpEnderecoDaEletronicaComando = ComandoAbrir(fabricaComando);
            PopUpEnderecoDaEletronicaSensorDePressao = ComandoAbrir(fabricaSensorDePressao);
            // Only the corte das seções popup gets a callback, and that callback is the only place
            // EstadoBotaoAtuador changes.
            PopUpEnderecoDaEletronicaCorteDasSecoes = ComandoAbrir(fabricaCorteDasSecoes, estado => EstadoBotaoAtuador = estado);
            PopUpEnderecoDaEletronicaAtuadorDaSecao = ComandoAbrir(fabricaAtuadorDaSecao);
            // Refresh the green states on every controller step. The call right after sets them
            // before the page first runs.
            controlador.AoAvancar += (s, e) => AoRetornar();
            AoRetornar();
        }

        protected override Task OnRunAsync(Void input, CancellationToken cancellationToken)
        {
            // Re-read on each run, since the controller may have changed while the page was
            // hidden.
            AoRetornar();
            return Task.CompletedTask;
        }

        /// <summary>Os estados do esquema: o comando trabalha com vazão; o corte e o atuador da seção, com vazão e a seção aberta; o sensor, com pressão.</summary>
        protected override void AoRetornar()
        {
            foreach (var parte in Comandos) parte.Trabalhando = controlador.Vazao > 0;
            // Position i in Secoes and Atuadores stands for section i + 1. The components must
            // therefore come from Eletronica in section order, or the wrong part turns green.
            foreach (var partes in new[] { Secoes, Atuadores })
                for (int i = 0; i < partes.Count; i++) partes[i].Trabalhando = controlador.Vazao > 0 && controlador.SecaoAberta(i + 1);
            foreach (var sensor in Sensores) sensor.Trabalhando = controlador.Pressao > 0;
        }

        /// <summary>
        /// Each call wraps the components in new ComponenteDoMapa objects. The four lists therefore
        /// share no items with each other or with ListaDeEnderecoEletronica.
        /// </summary>
        private IList<ComponenteDoMapa> Mapa(string tipo) => controlador.Eletronica.Where(c => c.Tipo == tipo)
            .Select(c => new ComponenteDoMapa(c)).ToList();
    }
}
