using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral
{
    /// <summary>
    /// O comum dos painéis de operação: o que o aparelho mede (velocidade, área trabalhada, dose real, vazão, pressão), a
    /// dose teórica e o produto configurados, o tanque (capacidade e quantidade presente) e as seções da barra, cada uma
    /// no estado do seu atuador no aparelho. O menu do tanque abre EncherTanque; os botões de dose e taxa escolhem como o
    /// aparelho controla a dose (os de dose 1 e 2, ou os de taxa fixa e variada com o controle de taxa variada por mapas instalado).
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ConteudoCentralOperacaoViewModelBase : IModeloApresentacaoConteudoPrincipal
    {
        private readonly ControladorPulverizador controlador;
        private readonly Tanque tanque;
        private readonly ConfiguracaoPulverizador configuracao;
        private readonly Instalacao instalacao;
        /// <summary>
        /// Display actions from MostrarNoResumo, CriarBotoesDaInstalacao and MostrarTaxaNosBotoes,
        /// replayed on every update. Each call adds one, and none is ever removed.
        /// </summary>
        private readonly List<Action> acompanhamentos = new List<Action>();

        protected ConteudoCentralOperacaoViewModelBase(ControladorPulverizador controlador, Tanque tanque, ConfiguracaoPulverizador configuracao, Instalacao instalacao,
            NavigationController navegacao, Factory<PresenterBase<EncherTanqueViewModel, Void, Void>> fabricaEncherTanque)
        {
            this.controlador = controlador;
            this.tanque = tanque;
            this.configuracao = configuracao;
            this.instalacao = instalacao;
            // Each tap pushes a new EncherTanque screen.
            ComandoEncherTanque = new SynchronizedCommand(() => navegacao.PushAsync(fabricaEncherTanque.Create()), SynchronizationBehavior.Ignore, true);
            ComandoDoseReal1 = Comando(() => SelecionarDose(1));
            ComandoDoseReal2 = Comando(() => SelecionarDose(2));
            // Each command is created once, so MostrarTaxaNosBotoes can tell the buttons apart by
            // comparing command references.
            ComandoTaxaFixa = Comando(controlador.SelecionarTaxaFixa);
            // The variable rate starts from the theoretical dose configured at the moment of the
            // tap.
            ComandoTaxaVariada = Comando(() => controlador.SelecionarTaxaVariada(configuracao.DoseTeorica));
            // One actuator per section in ControladorPulverizador.QuantidadeDeSecoes, numbered
            // from 1. The configured section count does not change this list.
            Atuadores = Enumerable.Range(1, ControladorPulverizador.QuantidadeDeSecoes).Select(n => new Atuador(n, EstadoDaSecao(n))).ToList();
            // Section numbers are 1-based: section 1 is Atuadores[0]. A number outside the list
            // throws.
            controlador.SecaoAlterada += (s, numero) => Atuadores[numero - 1].Estado = EstadoDaSecao(numero);
            // Subscribed after the state handler, so the actuator state is already set when the
            // display refreshes.
            controlador.SecaoAlterada += (s, numero) => Atualizar();
            ((INotifyPropertyChanged)controlador).PropertyChanged += (s, e) => Atualizar();
            ((INotifyPropertyChanged)tanque).PropertyChanged += (s, e) => Atualizar();
            ((INotifyPropertyChanged)configuracao).PropertyChanged += (s, e) => Atualizar();
            ((INotifyPropertyChanged)instalacao).PropertyChanged += (s, e) => Atualizar();
            // First refresh, so every text is set before the view binds.
            Atualizar();
        }

        /// <summary>As seções da barra, da primeira à última: Normal aberta, Pressionado fechada.</summary>
        public IReadOnlyList<Atuador> Atuadores { get; }

        public string NomeDoProduto { get; private set; }

        /// <summary>Velocidade (km/h).</summary>
        public string Velocidade { get; private set; }

        /// <summary>Área trabalhada (ha).</summary>
        public string AreaTrabalhada { get; private set; }

        /// <summary>Dose que está sendo aplicada (L/ha).</summary>
        public string DoseReal { get; private set; }

        /// <summary>Dose teórica (L/ha).</summary>
        public string DoseTeorica { get; private set; }

        /// <summary>Vazão (L/min).</summary>
        public string Vazao { get; private set; }

        /// <summary>Pressão (bar).</summary>
        public string Pressao { get; private set; }

        /// <summary>Capacidade do tanque (L).</summary>
        public double CapacidadeTanque { get; private set; }

        /// <summary>Quantidade presente no tanque (L).</summary>
        public double QuantidadeAtualTanque { get; private set; }

        /// <summary>Quanto do tanque está cheio (%).</summary>
        public double PorcentagemAtualTanque { get; private set; }

        /// <summary>A quantidade presente (L) e quanto do tanque está cheio (%), como a tela os escreve.</summary>
        public string QuantidadeAtualTanqueTexto { get; private set; }
        public string PorcentagemAtualTanqueTexto { get; private set; }

        public SynchronizedCommand ComandoEncherTanque { get; }

        public SynchronizedCommand ComandoDoseReal1 { get; }

        public SynchronizedCommand ComandoDoseReal2 { get; }

        public SynchronizedCommand ComandoTaxaFixa { get; }

        public SynchronizedCommand ComandoTaxaVariada { get; }

        /// <summary>O atuador da seção abre a seção fechada e fecha a aberta, no aparelho.</summary>
        public void AlternarSecao(Atuador atuador) => controlador.AlternarSecao(atuador.NumeroAtuador);

        /// <summary>Mantém no resumo da tela (a velocidade e a área trabalhada, nesta ordem) os valores do aparelho.</summary>
        public void MostrarNoResumo(IModeloApresentacaoResumoOperacao resumo) => Acompanhar(() =>
        {
            // The summary must have at least two entries: velocity goes in the first and area in
            // the second.
            resumo.Dados[0].Valor = Velocidade;
            resumo.Dados[1].Valor = AreaTrabalhada;
        });

        /// <summary>
        /// Põe nos botões os de dose 1 e 2 (<paramref name="criarDoses"/>) ou, com o controle de taxa variada por mapas instalado,
        /// os de taxa fixa e variada (<paramref name="criarTaxas"/>), e os troca quando a instalação muda.
        /// </summary>
        public void CriarBotoesDaInstalacao(Action criarDoses, Action criarTaxas)
        {
            // Null at first, so the first run always creates buttons. After that, they are
            // recreated only when the installed flag flips.
            bool? taxas = null;
            Acompanhar(() =>
            {
                if (taxas == instalacao.ControleTaxaVariadaMapas) return;
                taxas = instalacao.ControleTaxaVariadaMapas;
                (instalacao.ControleTaxaVariadaMapas ? criarTaxas : criarDoses)();
            });
        }

        /// <summary>Mantém selecionado o botão da dose ou da taxa com que o aparelho controla a dose: dose 1 ou 2 da taxa fixa, ou taxa variada.</summary>
        public void MostrarTaxaNosBotoes(Func<ModeloApresentacaoBotaoInterativoSelecionavel> botao1, Func<ModeloApresentacaoBotaoInterativoSelecionavel> botao2) => Acompanhar(() =>
        {
            // The buttons are fetched through the functions on every run, because
            // CriarBotoesDaInstalacao may have replaced them. In fixed rate, the fixed-rate button
            // and the dose button matching DoseSelecionada are selected: 1 picks dose 1, and any
            // other value picks dose 2.
            foreach (var botao in new[] { botao1(), botao2() })
                botao.Selecionado = botao.Comando == ComandoTaxaVariada ? controlador.ModoDeTaxa == ModoDeTaxa.Variada
                    : controlador.ModoDeTaxa == ModoDeTaxa.Fixa && (botao.Comando == ComandoTaxaFixa || botao.Comando == (controlador.DoseSelecionada == 1 ? ComandoDoseReal1 : ComandoDoseReal2));
        });

        private void Acompanhar(Action mostrar)
        {
            acompanhamentos.Add(mostrar);
            // Run once immediately, so the view shows current values before the next change.
            mostrar();
        }

        private void SelecionarDose(int dose)
        {
            controlador.SelecionarDose(dose);
            // Choosing a dose also switches to fixed rate, so a dose button leaves variable rate.
            controlador.SelecionarTaxaFixa();
        }

        private static SynchronizedCommand Comando(Action acao) => new SynchronizedCommand(acao, SynchronizationBehavior.Ignore, true);

        private EstadosDoBotao EstadoDaSecao(int numero) => controlador.SecaoAberta(numero) ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;

        private void Atualizar()
        {
            NomeDoProduto = configuracao.NomeDoProduto;
            Velocidade = FormatoBrasileiro.Numero(controlador.Velocidade, 2);
            // Area is converted from m² to hectares: 25 000 m² shows as "2,50".
            AreaTrabalhada = FormatoBrasileiro.Numero(controlador.AreaAplicada / 10_000, 2);
            DoseReal = FormatoBrasileiro.Numero(controlador.DoseReal, 2);
            DoseTeorica = FormatoBrasileiro.Numero(configuracao.DoseTeorica, 1);
            Vazao = FormatoBrasileiro.Numero(controlador.Vazao, 2);
            Pressao = FormatoBrasileiro.Numero(controlador.Pressao, 1);
            CapacidadeTanque = tanque.Capacidade;
            QuantidadeAtualTanque = tanque.Quantidade;
            PorcentagemAtualTanque = tanque.Percentual;
            QuantidadeAtualTanqueTexto = FormatoBrasileiro.Numero(tanque.Quantidade, 2);
            PorcentagemAtualTanqueTexto = FormatoBrasileiro.Numero(tanque.Percentual, 2);
            // Replayed after all the fields above are set, so the actions read this update's
            // values.
            acompanhamentos.ForEach(mostrar => mostrar());
        }
    }
}
