using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.EnumTelas;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer
{
    /// <summary>
    /// O modelo de uma página Seletor: os conteúdos centrais e a troca entre eles, Sair, o Power e os botões do guia do
    /// veículo, cada um rodando o comando do guia que nomeia (nulos numa página sem guia). Tudo vem de <see cref="Seletor"/>.
    /// </summary>
    public interface ISeletorModeloApresentacaoSprayer
    {
        SeletorSprayer Seletor { get; }

        IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; }

        ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais => Seletor.ConteudosPrincipais;
        EnumTiposDeTelas EnumTiposDeTelas => Seletor.EnumTiposDeTelas;

        ICommand ExibirConfiguracao => Seletor.ExibirConfiguracao;
        ICommand ExibirOperacao => Seletor.ExibirOperacao;
        ICommand ExibirNavegacao => Seletor.ExibirNavegacao;
        ICommand ExibirRelatorio => Seletor.ExibirRelatorio;
        ICommand Sair => Seletor.Sair;
        ICommand BotaoPower => Seletor.BotaoPower;

        // Tipo de linha
        ICommand BotaoRetaAB => Seletor.BotaoRetaAB;
        ICommand BotaoCurvaAB => Seletor.BotaoCurvaAB;
        ICommand BotaoCurvaLivre => Seletor.BotaoCurvaLivre;
        ICommand BotaoTiroReto => Seletor.BotaoTiroReto;

        // Reta e curva AB: os pontos, o realinhamento e o gerenciar (apagar a linha para tomar outra)
        ICommand BotaoPontoA => Seletor.Guia?.ComandoMarcarPontoA;
        ICommand BotaoPontoB => Seletor.Guia?.ComandoMarcarPontoB;
        ICommand BotaoReajustar => Seletor.Guia?.ComandoMarcarPontoB;
        ICommand BotaoRealinhar => Seletor.Guia?.ComandoRealinharCentro;
        ICommand BotaoGerenciarABReta => Seletor.Guia?.ComandoApagarLinha;
        ICommand BotaoGerenciarABCurva => Seletor.Guia?.ComandoApagarLinha;
        ICommand BotaoGravarCurvaLivre => Seletor.Guia?.ComandoGravarCurvaLivre;

        // Tiro reto: a bússola, alinhar (cria a linha no rumo atual), apagar; voltar fecha a bússola sem criar
        ICommand BotaoBussola => Seletor.Guia?.ComandoAbrirBussola;
        ICommand BotaoAlinharTiroReto => Seletor.Guia?.ComandoAlinharTiroReto;
        ICommand BotaoApagarLinhaTiroReto => Seletor.Guia?.ComandoApagarLinha;
        ICommand BotaoVoltarMenu => Seletor.Guia?.ComandoFecharBussolaTiroRecto;

        // Bordadura, bandeiras, tesoura, trabalho
        ICommand BotaoCriarBordadura => Seletor.Guia?.ComandoCriarBordadura;
        ICommand BotaoBordadura => Seletor.Guia?.ComandoCriarBordadura;
        ICommand BotaoOcultarBordadura => Seletor.Guia?.ComandoOcultarExibirBordadura;
        ICommand BotaoMostrarOcultarMargemBordadura => Seletor.Guia?.ComandoOcultarExibirMargemBordadura;
        ICommand BotaoRealinharBordadura => Seletor.Guia?.ComandoRealinharCentro;
        ICommand BotaoCriarBandeira => Seletor.Guia?.ComandoCriarBandeira;
        ICommand BotaoOcultarBandeira => Seletor.Guia?.ComandoOcultarExibirBandeiras;
        ICommand BotaoTesoura => Seletor.Guia?.ComandoTesoura;
        ICommand ExibirTrabalho => Seletor.Guia?.ComandoExibirTrabalho;
    }
}
