// Stand-in for the sprayer controller's models: the vehicle controller (its identity, the input of the vehicle
// screens), the models of the maker's vehicle screens, and the sprayer configuration that shows them.
using System.Windows.Input;
using PropertyChanged;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Presentation.View.UseCase;
using Void = Solribex.Libraries.Common.Infrastructure.Void;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    public class ModeloAplicacaoControladorVeiculo
    {
        public ModeloAplicacaoControladorVeiculo(IdentidadeDispositivoControlando identidade)
        {
            Identidade = identidade;
        }

        public IdentidadeDispositivoControlando Identidade { get; }
    }

    /// <summary>Configuração do implemento do veículo (tela do fabricante), para o controlador da entrada.</summary>
    public class ModeloApresentacaoConfiguracaoImplemento : PresentationModelBase<IdentidadeDispositivoControlando, Void>
    {
    }

    /// <summary>Deslocamento da antena do GPS no veículo (tela do fabricante).</summary>
    public class ModeloApresentacaoDeslocamentoAntena : PresentationModelBase<IdentidadeDispositivoControlando, Void>
    {
    }

    /// <summary>Configuração das seções do veículo (tela do fabricante).</summary>
    public class ModeloApresentacaoConfiguracaoSecao : PresentationModelBase<IdentidadeDispositivoControlando, Void>
    {
    }

    /// <summary>Configuração da barra de luz (tela do fabricante).</summary>
    public class ModeloApresentacaoConfiguracaoBarraDeLuz : PresentationModelBase<IdentidadeDispositivoControlando, Void>
    {
    }
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

    /// <summary>O pulverizador com o controlador do veículo: ExibirConfiguracaoVeiculo abre (mostra) a configuração do veículo.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoSprayer
    {
        public ConfiguracaoSprayer(ControladorPulverizador controlador)
        {
            ModeloAplicacaoControladorVeiculo = new ModeloAplicacaoControladorVeiculo(controlador.Identidade);
            ExibirConfiguracaoVeiculo = new ComandoDoDispositivo(_ => ExibindoConfiguracaoVeiculo = true);
        }

        public ModeloAplicacaoControladorVeiculo ModeloAplicacaoControladorVeiculo { get; }

        public bool ExibindoConfiguracaoVeiculo { get; set; }

        public ICommand ExibirConfiguracaoVeiculo { get; }
    }
}
