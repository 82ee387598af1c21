using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloSprayer;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>
    /// O que os modelos das seis páginas Seletor têm em comum: os conteúdos centrais da página, um por tela, e a troca entre
    /// eles (Exibir*: nulo para uma tela de que a página não tem conteúdo, e o botão dela fica inativo), Sair (a página
    /// termina), o Power da aplicação e, com o guia do veículo, a escolha do tipo de linha.
    /// </summary>
    public sealed class SeletorSprayer
    {
        private readonly Dictionary<EnumTiposDeTelas, IModeloApresentacaoConteudoPrincipal> conteudos;
        private readonly Action<string> avisar;

        /// <param name="guia">O guia do veículo; nulo numa página sem ele.</param>
        /// <param name="avisar">Avisa, no modelo da página, a propriedade que mudou.</param>
        public SeletorSprayer(ConfiguracaoSprayer modelo, ModeloAplicacaoControladorVeiculoGuia guia, Action<string> avisar,
                              params (EnumTiposDeTelas Tela, IModeloApresentacaoConteudoPrincipal Conteudo)[] conteudos)
        {
            this.avisar = avisar;
            this.conteudos = conteudos.ToDictionary(c => c.Tela, c => c.Conteudo);
            Guia = guia;
            ConteudosPrincipais = new ObservableCollection<IModeloApresentacaoConteudoPrincipal>(conteudos.Select(c => c.Conteudo));
            ExibirConfiguracao = ComandoExibir(EnumTiposDeTelas.Configuracao);
            ExibirOperacao = ComandoExibir(EnumTiposDeTelas.Operacao);
            ExibirNavegacao = ComandoExibir(EnumTiposDeTelas.Navegacao);
            ExibirRelatorio = ComandoExibir(EnumTiposDeTelas.Relatorio);
            Sair = new SynchronizedCommand(() => modelo.Finish(Void.Value), SynchronizationBehavior.Ignore, true);
            BotaoPower = modelo.ModeloAplicacaoControladorPulverizacao.ComandoPower;
            BotaoRetaAB = ComandoTipoDeLinha(TipoLinhaGuia.RetaAB);
            BotaoCurvaAB = ComandoTipoDeLinha(TipoLinhaGuia.CurvaAB);
            BotaoCurvaLivre = ComandoTipoDeLinha(TipoLinhaGuia.CurvaLivre);
            BotaoTiroReto = ComandoTipoDeLinha(TipoLinhaGuia.TiroReto);
            Exibir(EnumTiposDeTelas.Configuracao);
        }

        /// <summary>O guia do veículo (nulo: a página não tem guia).</summary>
        public ModeloAplicacaoControladorVeiculoGuia Guia { get; }

        public ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        public IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; private set; }

        /// <summary>A tela do conteúdo atual.</summary>
        public EnumTiposDeTelas EnumTiposDeTelas { get; private set; }

        public ICommand ExibirConfiguracao { get; }
        public ICommand ExibirOperacao { get; }
        public ICommand ExibirNavegacao { get; }
        public ICommand ExibirRelatorio { get; }
        public ICommand Sair { get; }

        /// <summary>Liga a aplicação se está desligada, e a desliga se está ligada.</summary>
        public ICommand BotaoPower { get; }

        public ICommand BotaoRetaAB { get; }
        public ICommand BotaoCurvaAB { get; }
        public ICommand BotaoCurvaLivre { get; }
        public ICommand BotaoTiroReto { get; }

        private SynchronizedCommand ComandoExibir(EnumTiposDeTelas tela) => !conteudos.ContainsKey(tela) ? null
            : new SynchronizedCommand(() => Exibir(tela), SynchronizationBehavior.Ignore, true);

        private SynchronizedCommand ComandoTipoDeLinha(TipoLinhaGuia tipo) => Guia == null ? null
            : new SynchronizedCommand(() => Guia.ComandoSelecionarTipoDeLinha.Execute(tipo), SynchronizationBehavior.Ignore, true);

        private void Exibir(EnumTiposDeTelas tela)
        {
            if (!conteudos.TryGetValue(tela, out var conteudo))
            {
                return;
            }

            EnumTiposDeTelas = tela;
            avisar(nameof(EnumTiposDeTelas));
            ConteudoAtual = conteudo;
            avisar(nameof(ConteudoAtual));
        }
    }
}
