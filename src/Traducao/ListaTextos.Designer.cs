namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ListaTextos {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ListaTextos() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao.ListaTextos", typeof(ListaTextos).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AcionamentoManualDoComandoAutomatico {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoAutomatico", resourceCulture);
            }
        }
        
        internal static string AcionamentoManualDoComandoDesligado {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoDesligado", resourceCulture);
            }
        }

        internal static string AcionamentoManualDoComandoDose1 {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoDose1", resourceCulture);
            }
        }
        
        internal static string AcionamentoManualDoComandoDose2 {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoDose2", resourceCulture);
            }
        }

        internal static string AcionamentoManualDoComandoLigado {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoLigado", resourceCulture);
            }
        }
        
        internal static string AcionamentoManualDoComandoMais {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoMais", resourceCulture);
            }
        }
        
        internal static string AcionamentoManualDoComandoManual {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoManual", resourceCulture);
            }
        }
        
        internal static string AcionamentoManualDoComandoMenos {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoMenos", resourceCulture);
            }
        }

        internal static string AcionamentoManualDoComandoTitulo {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoTitulo", resourceCulture);
            }
        }
        
        internal static string AcionamentoManualDoComandoVoltar {
            get {
                return ResourceManager.GetString("AcionamentoManualDoComandoVoltar", resourceCulture);
            }
        }
        
        internal static string AvisoInverterLeituraDoSensorPopUpLinha1 {
            get {
                return ResourceManager.GetString("AvisoInverterLeituraDoSensorPopUpLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoInverterLeituraDoSensorPopUpLinha2 {
            get {
                return ResourceManager.GetString("AvisoInverterLeituraDoSensorPopUpLinha2", resourceCulture);
            }
        }
        
        internal static string AvisoInverterLeituraDoSensorPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoInverterLeituraDoSensorPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoNovoValorDePulsosDoFluxometroPopUpConfirmar {
            get {
                return ResourceManager.GetString("AvisoNovoValorDePulsosDoFluxometroPopUpConfirmar", resourceCulture);
            }
        }
        
        internal static string AvisoNovoValorDePulsosDoFluxometroPopUpLinha1 {
            get {
                return ResourceManager.GetString("AvisoNovoValorDePulsosDoFluxometroPopUpLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoNovoValorDePulsosDoFluxometroPopUpLinha2 {
            get {
                return ResourceManager.GetString("AvisoNovoValorDePulsosDoFluxometroPopUpLinha2", resourceCulture);
            }
        }
        
        internal static string AvisoNovoValorDePulsosDoFluxometroPopUpNao {
            get {
                return ResourceManager.GetString("AvisoNovoValorDePulsosDoFluxometroPopUpNao", resourceCulture);
            }
        }
        
        internal static string AvisoNovoValorDePulsosDoFluxometroPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoNovoValorDePulsosDoFluxometroPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoSensorDePressaoPopUpLinha1 {
            get {
                return ResourceManager.GetString("AvisoSensorDePressaoPopUpLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoSensorDePressaoPopUpNao {
            get {
                return ResourceManager.GetString("AvisoSensorDePressaoPopUpNao", resourceCulture);
            }
        }
        
        internal static string AvisoSensorDePressaoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoSensorDePressaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoSensorDePressaoPopUpZerar {
            get {
                return ResourceManager.GetString("AvisoSensorDePressaoPopUpZerar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpLigar {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpLigar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpLinha1 {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpLinha2 {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpLinha2", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpLinha3 {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpLinha3", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpLinha4 {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpLinha4", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpNao {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpNao", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDeCalibracaoComandoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoTesteDeCalibracaoComandoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoVelocidadeLinha1 {
            get {
                return ResourceManager.GetString("AvisoVelocidadeLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoVelocidadeLinha2 {
            get {
                return ResourceManager.GetString("AvisoVelocidadeLinha2", resourceCulture);
            }
        }
        
        internal static string AvisoVelocidadeLinha3 {
            get {
                return ResourceManager.GetString("AvisoVelocidadeLinha3", resourceCulture);
            }
        }
        
        internal static string AvisoVelocidadeTitulo {
            get {
                return ResourceManager.GetString("AvisoVelocidadeTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoVolumeColetadoNaoInformadoPopUpConfirmar {
            get {
                return ResourceManager.GetString("AvisoVolumeColetadoNaoInformadoPopUpConfirmar", resourceCulture);
            }
        }
        
        internal static string AvisoVolumeColetadoNaoInformadoPopUpLinha1 {
            get {
                return ResourceManager.GetString("AvisoVolumeColetadoNaoInformadoPopUpLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoVolumeColetadoNaoInformadoPopUpLinha2 {
            get {
                return ResourceManager.GetString("AvisoVolumeColetadoNaoInformadoPopUpLinha2", resourceCulture);
            }
        }
        
        internal static string AvisoVolumeColetadoNaoInformadoPopUpLinha3 {
            get {
                return ResourceManager.GetString("AvisoVolumeColetadoNaoInformadoPopUpLinha3", resourceCulture);
            }
        }
        
        internal static string AvisoVolumeColetadoNaoInformadoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoVolumeColetadoNaoInformadoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoVolumeColetadoNaoInformadoPopUpVoltar {
            get {
                return ResourceManager.GetString("AvisoVolumeColetadoNaoInformadoPopUpVoltar", resourceCulture);
            }
        }
        
        internal static string AvisoZerarSensorPressaoPopUpConfirmar {
            get {
                return ResourceManager.GetString("AvisoZerarSensorPressaoPopUpConfirmar", resourceCulture);
            }
        }
        
        internal static string AvisoZerarSensorPressaoPopUpLinha1 {
            get {
                return ResourceManager.GetString("AvisoZerarSensorPressaoPopUpLinha1", resourceCulture);
            }
        }
        
        internal static string AvisoZerarSensorPressaoPopUpNao {
            get {
                return ResourceManager.GetString("AvisoZerarSensorPressaoPopUpNao", resourceCulture);
            }
        }
        
        internal static string AvisoZerarSensorPressaoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoZerarSensorPressaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoCalibracao {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoCalibracao", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoCancelar {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoCancelar", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoConfirmar {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoConfirmar", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoNovoValorPulsosFluxometro {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoNovoValorPulsosFluxometro", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoPulsosAtuaisDoFluxometro {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoPulsosAtuaisDoFluxometro", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoTempoUtilizadoColeta {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoTempoUtilizadoColeta", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoTitulo {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoTitulo", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoVazaoAtualMostradaNaTela {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoVazaoAtualMostradaNaTela", resourceCulture);
            }
        }
        
        internal static string CalcularPulsosFluxometroComandoVolumeColetadoPorBico {
            get {
                return ResourceManager.GetString("CalcularPulsosFluxometroComandoVolumeColetadoPorBico", resourceCulture);
            }
        }
        
        internal static string ComandoAvancadoPopUpControle {
            get {
                return ResourceManager.GetString("ComandoAvancadoPopUpControle", resourceCulture);
            }
        }
        
        internal static string ComandoAvancadoPopUpEndereco {
            get {
                return ResourceManager.GetString("ComandoAvancadoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string ComandoAvancadoPopUpTitulo {
            get {
                return ResourceManager.GetString("ComandoAvancadoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string ComandoAvancadoPopUpValvula {
            get {
                return ResourceManager.GetString("ComandoAvancadoPopUpValvula", resourceCulture);
            }
        }
        
        internal static string ComandoPopUpAcionamentoManual {
            get {
                return ResourceManager.GetString("ComandoPopUpAcionamentoManual", resourceCulture);
            }
        }
        
        internal static string ComandoPopUpConfiguracaoAvancada {
            get {
                return ResourceManager.GetString("ComandoPopUpConfiguracaoAvancada", resourceCulture);
            }
        }
        
        internal static string ComandoPopUpPulsosDoFluxometro {
            get {
                return ResourceManager.GetString("ComandoPopUpPulsosDoFluxometro", resourceCulture);
            }
        }
        
        internal static string ComandoPopUpSensorDePressao {
            get {
                return ResourceManager.GetString("ComandoPopUpSensorDePressao", resourceCulture);
            }
        }
        
        internal static string ComandoPopUpTesteDeCalibracao {
            get {
                return ResourceManager.GetString("ComandoPopUpTesteDeCalibracao", resourceCulture);
            }
        }
        
        internal static string ComandoPopUpTitulo {
            get {
                return ResourceManager.GetString("ComandoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleConstanteDerivativo {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleConstanteDerivativo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleConstanteIntegrativoInvertido {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleConstanteIntegrativoInvertido", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleConstanteProporcional {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleConstanteProporcional", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleControle {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleControle", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleMaximoIncremento {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleMaximoIncremento", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleParaNaoAtuarNoControle {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleParaNaoAtuarNoControle", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleRpmMinimo {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleRpmMinimo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeControleTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeControleTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeValvulaAberturaDaValvulaNaPartida {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaAberturaDaValvulaNaPartida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeValvulaAberturaMaximaDaValvula {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaAberturaMaximaDaValvula", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeValvulaAberturaMinimaDaValvula {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaAberturaMinimaDaValvula", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeValvulaCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeValvulaConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaConfirmar", resourceCulture);
            }
        }

        internal static string ConfiguracaoAvancadaDeValvulaTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoAvancadaDeValvulaValvulaHidraulica {
            get {
                return ResourceManager.GetString("ConfiguracaoAvancadaDeValvulaValvulaHidraulica", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoAtuadorCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoAtuadorCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoAtuadorConfigurarEndereco {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoAtuadorConfigurarEndereco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoAtuadorConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoAtuadorConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoAtuadorEnderecoDaSaida {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoAtuadorEnderecoDaSaida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoAtuadorEnderecoDoModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoAtuadorEnderecoDoModulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoAtuadorTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoAtuadorTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDoComandoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDoComandoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDoComandoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDoComandoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDoComandoEnderecoDaSaida {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDoComandoEnderecoDaSaida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDoComandoEnderecoDoModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDoComandoEnderecoDoModulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDoComandoSubtitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDoComandoSubtitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDoComandoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDoComandoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoBotoeiraDeTrabalho {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoBotoeiraDeTrabalho", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoControleTaxaFixa {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoControleTaxaFixa", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoControleTaxaVariadaMapas {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoControleTaxaVariadaMapas", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoGuiaDeNavegacao {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoGuiaDeNavegacao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoLicencas {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoLicencas", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoPilotoAutomatico {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoPilotoAutomatico", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoProduto {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoProduto", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoPulverizacao {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoPulverizacao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoSensoresDaAtividade {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoSensoresDaAtividade", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoSimularVelocidadeNoStart {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoSimularVelocidadeNoStart", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDePressaoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDePressaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDePressaoConfigurarEndereco {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDePressaoConfigurarEndereco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDePressaoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDePressaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDePressaoEnderecoModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDePressaoEnderecoModulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDePressaoEnderecoSaida {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDePressaoEnderecoSaida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDePressaoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDePressaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoPowerDesligado {
            get {
                return ResourceManager.GetString("ConfiguracaoPowerDesligado", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoPowerLigado {
            get {
                return ResourceManager.GetString("ConfiguracaoPowerLigado", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoEnderecoDaEletronica {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoEnderecoDaEletronica", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoFaixaLeituraDoSensor {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoFaixaLeituraDoSensor", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoSensorDePressao {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoSensorDePressao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoSensorPressaoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoSensorPressaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoTanquePopUpConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePopUpConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoTanquePopUpTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePopUpTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoTrabalho {
            get {
                return ResourceManager.GetString("ConfiguracaoTrabalho", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoBotaoDesligado {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoBotaoDesligado", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoBotaoLigado {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoBotaoLigado", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoBotoeira {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoBotoeira", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoConfiguracoes {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoConfiguracoes", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoEndereco {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoEndereco", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoInverterLeituraDoSensor {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoInverterLeituraDoSensor", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoTeste {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoTeste", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoTipoDeBotoeira {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoTipoDeBotoeira", resourceCulture);
            }
        }
        
        internal static string ConfigurarBotoeiraDeTrabalhoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarBotoeiraDeTrabalhoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoDistanciaGpsEngateTrator {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoDistanciaGpsEngateTrator", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoDistanciaLigarPrimeiraLuzVermelho {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoDistanciaLigarPrimeiraLuzVermelho", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoDistanciaParaLigarLuzesSeguintes {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoDistanciaParaLigarLuzesSeguintes", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoGuiaDeNavegacao {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoGuiaDeNavegacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarGuiaDeNavegacaoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarGuiaDeNavegacaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoComandoDePulverizacao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoComandoDePulverizacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfiguracoesDoControlador {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfiguracoesDoControlador", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfigurarSecao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfigurarSecao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoEnderecoDaEletronica {
            get {
                return ResourceManager.GetString("ConfigurarProdutoEnderecoDaEletronica", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoFaixaDeErro {
            get {
                return ResourceManager.GetString("ConfigurarProdutoFaixaDeErro", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoNomeDoProduto {
            get {
                return ResourceManager.GetString("ConfigurarProdutoNomeDoProduto", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoParametrosDoControlador {
            get {
                return ResourceManager.GetString("ConfigurarProdutoParametrosDoControlador", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoQuantidadeDeBicos {
            get {
                return ResourceManager.GetString("ConfigurarProdutoQuantidadeDeBicos", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoQuantidadeDeSecoes {
            get {
                return ResourceManager.GetString("ConfigurarProdutoQuantidadeDeSecoes", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoSensorDePressao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoSensorDePressao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTanque {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTanque", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTipoDeAplicacao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTipoDeAplicacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTipoDeControle {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTipoDeControle", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoVazaoMinima {
            get {
                return ResourceManager.GetString("ConfigurarProdutoVazaoMinima", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfigurarSecoesBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesCancelar {
            get {
                return ResourceManager.GetString("ConfigurarSecoesCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesConfiguracaoDasSecoes {
            get {
                return ResourceManager.GetString("ConfigurarSecoesConfiguracaoDasSecoes", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarSecoesConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesDeslocamentoSecaoCentral {
            get {
                return ResourceManager.GetString("ConfigurarSecoesDeslocamentoSecaoCentral", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesDistanciaEntreGpsAplicacao {
            get {
                return ResourceManager.GetString("ConfigurarSecoesDistanciaEntreGpsAplicacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesInerciaDoCortedeSecao {
            get {
                return ResourceManager.GetString("ConfigurarSecoesInerciaDoCortedeSecao", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesLarguraDasSecoes {
            get {
                return ResourceManager.GetString("ConfigurarSecoesLarguraDasSecoes", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecoesTitulo {
            get {
                return ResourceManager.GetString("ConfigurarSecoesTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueCancelar {
            get {
                return ResourceManager.GetString("ConfigurarTanqueCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueCapacidadeDoTanque {
            get {
                return ResourceManager.GetString("ConfigurarTanqueCapacidadeDoTanque", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarTanqueConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueNivelAlarme {
            get {
                return ResourceManager.GetString("ConfigurarTanqueNivelAlarme", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueTanque {
            get {
                return ResourceManager.GetString("ConfigurarTanqueTanque", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueTitulo {
            get {
                return ResourceManager.GetString("ConfigurarTanqueTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeSimulacaoStartCancelar {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeSimulacaoStartCancelar", resourceCulture);
            }
        }
        internal static string ConfigurarVelocidadeSimulacaoStartConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeSimulacaoStartConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeSimulacaoStartTitulo {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeSimulacaoStartTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeSimulacaoStartVelocidade {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeSimulacaoStartVelocidade", resourceCulture);
            }
        }

        internal static string ConfigurarVelocidadeSimulacaoStartVelocidadeSimulacao {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeSimulacaoStartVelocidadeSimulacao", resourceCulture);
            }
        }
        
        internal static string ControleDeSecaoPopUpEndereco {
            get {
                return ResourceManager.GetString("ControleDeSecaoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string ControleDeSecaoPopUpInerciaNoCorteDeSecao {
            get {
                return ResourceManager.GetString("ControleDeSecaoPopUpInerciaNoCorteDeSecao", resourceCulture);
            }
        }
        
        internal static string ControleDeSecaoPopUpTitulo {
            get {
                return ResourceManager.GetString("ControleDeSecaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaAplicacaoCancelar {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaAplicacaoCancelar", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaAplicacaoConfirmar {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaAplicacaoConfirmar", resourceCulture);
            }
        }

        internal static string DistanciaEntreGpsEaAplicacaoParaFrente {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaAplicacaoParaFrente", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaAplicacaoParaTras {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaAplicacaoParaTras", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaAplicacaoTitulo {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaAplicacaoTitulo", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaAplicacaoValorDistancia {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaAplicacaoValorDistancia", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaSecaoCentralCancelar {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaSecaoCentralCancelar", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaSecaoCentralConfirmar {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaSecaoCentralConfirmar", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaSecaoCentralParaFrente {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaSecaoCentralParaFrente", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaSecaoCentralParaTras {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaSecaoCentralParaTras", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaSecaoCentralTitulo {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaSecaoCentralTitulo", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsEaSecaoCentralValorDistancia {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsEaSecaoCentralValorDistancia", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaCancelar {
            get {
                return ResourceManager.GetString("DoseTeoricaCancelar", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaConfiguracao {
            get {
                return ResourceManager.GetString("DoseTeoricaConfiguracao", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaConfirmar {
            get {
                return ResourceManager.GetString("DoseTeoricaConfirmar", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDose1 {
            get {
                return ResourceManager.GetString("DoseTeoricaDose1", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDose1Valor {
            get {
                return ResourceManager.GetString("DoseTeoricaDose1Valor", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDose2 {
            get {
                return ResourceManager.GetString("DoseTeoricaDose2", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDose2Valor {
            get {
                return ResourceManager.GetString("DoseTeoricaDose2Valor", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDoseMaxima {
            get {
                return ResourceManager.GetString("DoseTeoricaDoseMaxima", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDoseMinima {
            get {
                return ResourceManager.GetString("DoseTeoricaDoseMinima", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaExportarArquivo {
            get {
                return ResourceManager.GetString("DoseTeoricaExportarArquivo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaImportarArquivo {
            get {
                return ResourceManager.GetString("DoseTeoricaImportarArquivo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaLarguraDasSecoes {
            get {
                return ResourceManager.GetString("DoseTeoricaLarguraDasSecoes", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaMapaProduto {
            get {
                return ResourceManager.GetString("DoseTeoricaMapaProduto", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTaxaFixa {
            get {
                return ResourceManager.GetString("DoseTeoricaTaxaFixa", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTaxaVariada {
            get {
                return ResourceManager.GetString("DoseTeoricaTaxaVariada", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTaxaVariadaSubtitulo {
            get {
                return ResourceManager.GetString("DoseTeoricaTaxaVariadaSubtitulo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTitulo {
            get {
                return ResourceManager.GetString("DoseTeoricaTitulo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTotalDeProduto {
            get {
                return ResourceManager.GetString("DoseTeoricaTotalDeProduto", resourceCulture);
            }
        }
        
        internal static string EncherTanqueBotaoCompletar {
            get {
                return ResourceManager.GetString("EncherTanqueBotaoCompletar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueCancelar {
            get {
                return ResourceManager.GetString("EncherTanqueCancelar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueCapacidadePresenteNoTanque {
            get {
                return ResourceManager.GetString("EncherTanqueCapacidadePresenteNoTanque", resourceCulture);
            }
        }
        
        internal static string EncherTanqueConfirmar {
            get {
                return ResourceManager.GetString("EncherTanqueConfirmar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueTanque {
            get {
                return ResourceManager.GetString("EncherTanqueTanque", resourceCulture);
            }
        }
        
        internal static string EncherTanqueTitulo {
            get {
                return ResourceManager.GetString("EncherTanqueTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaAtuador {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaAtuador", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaAtuadorDaSecaoPopUpEndereco {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaAtuadorDaSecaoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaAtuadorDaSecaoPopUpInerciaNoCorteDeSecao {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaAtuadorDaSecaoPopUpInerciaNoCorteDeSecao", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaAtuadorDaSecaoPopUpTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaAtuadorDaSecaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaComando {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaComando", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaComandoPopUpControle {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaComandoPopUpControle", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaComandoPopUpEndereco {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaComandoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaComandoPopUpPulsosDoFluxometro {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaComandoPopUpPulsosDoFluxometro", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaComandoPopUpTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaComandoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaComponente {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaComponente", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaCorteDasSecoesPopUpEnderecamentoAutomatico {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaCorteDasSecoesPopUpEnderecamentoAutomatico", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaCorteDasSecoesPopUpInerciaNoCorteDeSecao {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaCorteDasSecoesPopUpInerciaNoCorteDeSecao", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaCorteDasSecoesPopUpTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaCorteDasSecoesPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaEnderecoModulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaEnderecoModulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaEnderecoSaida {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaEnderecoSaida", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaMapaCabo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaMapaCabo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSecao {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSecao", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensor {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensor", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDePressaoPopUpConfigurar {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDePressaoPopUpConfigurar", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDePressaoPopUpEndereco {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDePressaoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDePressaoPopUpTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDePressaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDePressaoPopUpZerar {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDePressaoPopUpZerar", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaTipo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaTipo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaVoltar {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaVoltar", resourceCulture);
            }
        }
        
        internal static string EntryEditarDadosCancelar {
            get {
                return ResourceManager.GetString("EntryEditarDadosCancelar", resourceCulture);
            }
        }
        
        internal static string EntryEditarDadosConfirmar {
            get {
                return ResourceManager.GetString("EntryEditarDadosConfirmar", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDoComandoCancelar {
            get {
                return ResourceManager.GetString("FaixaDeErroDoComandoCancelar", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDoComandoConfirmar {
            get {
                return ResourceManager.GetString("FaixaDeErroDoComandoConfirmar", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDoComandoFaixaDeErroDaDose {
            get {
                return ResourceManager.GetString("FaixaDeErroDoComandoFaixaDeErroDaDose", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDoComandoParaNaoMostrarNaTela {
            get {
                return ResourceManager.GetString("FaixaDeErroDoComandoParaNaoMostrarNaTela", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDoComandoParaNaoRegistrarNaTelemetria {
            get {
                return ResourceManager.GetString("FaixaDeErroDoComandoParaNaoRegistrarNaTelemetria", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDoComandoTitulo {
            get {
                return ResourceManager.GetString("FaixaDeErroDoComandoTitulo", resourceCulture);
            }
        }
        
        internal static string GpsPopUpInformacao {
            get {
                return ResourceManager.GetString("GpsPopUpInformacao", resourceCulture);
            }
        }
        
        internal static string GpsPopUpTitulo {
            get {
                return ResourceManager.GetString("GpsPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDasSecoesCancelar {
            get {
                return ResourceManager.GetString("InerciaDoCorteDasSecoesCancelar", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDasSecoesConfirmar {
            get {
                return ResourceManager.GetString("InerciaDoCorteDasSecoesConfirmar", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDasSecoesInerciaTempoDosAtuadores {
            get {
                return ResourceManager.GetString("InerciaDoCorteDasSecoesInerciaTempoDosAtuadores", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDasSecoesTempoAberturaDaSecao {
            get {
                return ResourceManager.GetString("InerciaDoCorteDasSecoesTempoAberturaDaSecao", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDasSecoesTempoFechamentoDaSecao {
            get {
                return ResourceManager.GetString("InerciaDoCorteDasSecoesTempoFechamentoDaSecao", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDasSecoesTitulo {
            get {
                return ResourceManager.GetString("InerciaDoCorteDasSecoesTitulo", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoAtuadorCancelar {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoAtuadorCancelar", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoAtuadorConfirmar {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoAtuadorConfirmar", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoAtuadorInerciaTempoDosAtuadores {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoAtuadorInerciaTempoDosAtuadores", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoAtuadorTempoAberturaDaSecao {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoAtuadorTempoAberturaDaSecao", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoAtuadorTempoFechamentoDaSecao {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoAtuadorTempoFechamentoDaSecao", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoAtuadorTitulo {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoAtuadorTitulo", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsAltitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsAltitude", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsData {
            get {
                return ResourceManager.GetString("InformacaoDoGpsData", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsHdop {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHdop", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsHeading {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHeading", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsHora {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHora", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsInformacoes {
            get {
                return ResourceManager.GetString("InformacaoDoGpsInformacoes", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsLatitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsLatitude", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsLongitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsLongitude", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsSatelites {
            get {
                return ResourceManager.GetString("InformacaoDoGpsSatelites", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsTitulo {
            get {
                return ResourceManager.GetString("InformacaoDoGpsTitulo", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsVelocidade {
            get {
                return ResourceManager.GetString("InformacaoDoGpsVelocidade", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsVoltar {
            get {
                return ResourceManager.GetString("InformacaoDoGpsVoltar", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaDados {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaDados", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaNumeroDeSerie {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaNumeroDeSerie", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaTitulo {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaTitulo", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaVersaoDoSoftware {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaVersaoDoSoftware", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaVoltar {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaVoltar", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesBotaoListarTodasAsSecoes {
            get {
                return ResourceManager.GetString("LarguraDasSecoesBotaoListarTodasAsSecoes", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesCancelar {
            get {
                return ResourceManager.GetString("LarguraDasSecoesCancelar", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesComprimentoTotaldaBarra {
            get {
                return ResourceManager.GetString("LarguraDasSecoesComprimentoTotaldaBarra", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesComprimentoValor {
            get {
                return ResourceManager.GetString("LarguraDasSecoesComprimentoValor", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesConfirmar {
            get {
                return ResourceManager.GetString("LarguraDasSecoesConfirmar", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesDireita {
            get {
                return ResourceManager.GetString("LarguraDasSecoesDireita", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesEsquerda {
            get {
                return ResourceManager.GetString("LarguraDasSecoesEsquerda", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesSecao {
            get {
                return ResourceManager.GetString("LarguraDasSecoesSecao", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesSecaoTabela {
            get {
                return ResourceManager.GetString("LarguraDasSecoesSecaoTabela", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesTamanhoTabela {
            get {
                return ResourceManager.GetString("LarguraDasSecoesTamanhoTabela", resourceCulture);
            }
        }
        
        internal static string LarguraDasSecoesTitulo {
            get {
                return ResourceManager.GetString("LarguraDasSecoesTitulo", resourceCulture);
            }
        }
        
        internal static string OperacaoTanquePopUpEncher {
            get {
                return ResourceManager.GetString("OperacaoTanquePopUpEncher", resourceCulture);
            }
        }
        
        internal static string OperacaoTanquePopUpTitulo {
            get {
                return ResourceManager.GetString("OperacaoTanquePopUpTitulo", resourceCulture);
            }
        }
        
        internal static string PilotoItem1 {
            get {
                return ResourceManager.GetString("PilotoItem1", resourceCulture);
            }
        }
        
        internal static string PilotoItem2 {
            get {
                return ResourceManager.GetString("PilotoItem2", resourceCulture);
            }
        }
        
        internal static string PilotoItem3 {
            get {
                return ResourceManager.GetString("PilotoItem3", resourceCulture);
            }
        }
        
        internal static string PilotoItem4 {
            get {
                return ResourceManager.GetString("PilotoItem4", resourceCulture);
            }
        }
        
        internal static string PilotoItem5 {
            get {
                return ResourceManager.GetString("PilotoItem5", resourceCulture);
            }
        }
        
        internal static string PilotoItem6 {
            get {
                return ResourceManager.GetString("PilotoItem6", resourceCulture);
            }
        }
        
        internal static string PilotoPopUpTitulo {
            get {
                return ResourceManager.GetString("PilotoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string PulsosFluxometroDoComandoCancelar {
            get {
                return ResourceManager.GetString("PulsosFluxometroDoComandoCancelar", resourceCulture);
            }
        }
        
        internal static string PulsosFluxometroDoComandoConfirmar {
            get {
                return ResourceManager.GetString("PulsosFluxometroDoComandoConfirmar", resourceCulture);
            }
        }

        internal static string PulsosFluxometroDoComandoPulsosFluxometro {
            get {
                return ResourceManager.GetString("PulsosFluxometroDoComandoPulsosFluxometro", resourceCulture);
            }
        }
        
        internal static string PulsosFluxometroDoComandoQuantidadeDePulsosFluxometro {
            get {
                return ResourceManager.GetString("PulsosFluxometroDoComandoQuantidadeDePulsosFluxometro", resourceCulture);
            }
        }
        
        internal static string PulsosFluxometroDoComandoTitulo {
            get {
                return ResourceManager.GetString("PulsosFluxometroDoComandoTitulo", resourceCulture);
            }
        }
        
        internal static string RootConfiguracao {
            get {
                return ResourceManager.GetString("RootConfiguracao", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoComando {
            get {
                return ResourceManager.GetString("RootConfiguracaoComando", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoGPS {
            get {
                return ResourceManager.GetString("RootConfiguracaoGPS", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoPiloto {
            get {
                return ResourceManager.GetString("RootConfiguracaoPiloto", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoRover {
            get {
                return ResourceManager.GetString("RootConfiguracaoRover", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoRTK {
            get {
                return ResourceManager.GetString("RootConfiguracaoRTK", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoSecoes {
            get {
                return ResourceManager.GetString("RootConfiguracaoSecoes", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoSistema {
            get {
                return ResourceManager.GetString("RootConfiguracaoSistema", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoSistemaDiurno {
            get {
                return ResourceManager.GetString("RootConfiguracaoSistemaDiurno", resourceCulture);
            }
        }
        
        internal static string RootConfiguracaoTanque {
            get {
                return ResourceManager.GetString("RootConfiguracaoTanque", resourceCulture);
            }
        }
        
        internal static string RootDoseTeorica {
            get {
                return ResourceManager.GetString("RootDoseTeorica", resourceCulture);
            }
        }
        
        internal static string RootLitros {
            get {
                return ResourceManager.GetString("RootLitros", resourceCulture);
            }
        }
        
        internal static string RootNavegacao {
            get {
                return ResourceManager.GetString("RootNavegacao", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoBotaoNodoGps {
            get {
                return ResourceManager.GetString("RootNavegacaoBotaoNodoGps", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoBotaoNodoPiloto {
            get {
                return ResourceManager.GetString("RootNavegacaoBotaoNodoPiloto", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoBotaoNodoRover {
            get {
                return ResourceManager.GetString("RootNavegacaoBotaoNodoRover", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoBotaoNodoRtk {
            get {
                return ResourceManager.GetString("RootNavegacaoBotaoNodoRtk", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoBotaoNodoSistema {
            get {
                return ResourceManager.GetString("RootNavegacaoBotaoNodoSistema", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoTravar {
            get {
                return ResourceManager.GetString("RootNavegacaoTravar", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoZoomMais {
            get {
                return ResourceManager.GetString("RootNavegacaoZoomMais", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoZoomMenos {
            get {
                return ResourceManager.GetString("RootNavegacaoZoomMenos", resourceCulture);
            }
        }
        
        internal static string RootOperacao {
            get {
                return ResourceManager.GetString("RootOperacao", resourceCulture);
            }
        }
        
        internal static string RootOperacaoDose1 {
            get {
                return ResourceManager.GetString("RootOperacaoDose1", resourceCulture);
            }
        }
        
        internal static string RootOperacaoDose2 {
            get {
                return ResourceManager.GetString("RootOperacaoDose2", resourceCulture);
            }
        }
        
        internal static string RootOperacaoTaxaFixa {
            get {
                return ResourceManager.GetString("RootOperacaoTaxaFixa", resourceCulture);
            }
        }
        
        internal static string RootOperacaoTaxaVariada {
            get {
                return ResourceManager.GetString("RootOperacaoTaxaVariada", resourceCulture);
            }
        }
        
        internal static string RootSair {
            get {
                return ResourceManager.GetString("RootSair", resourceCulture);
            }
        }
        
        internal static string RootTitulo {
            get {
                return ResourceManager.GetString("RootTitulo", resourceCulture);
            }
        }
        
        internal static string RoverItem1 {
            get {
                return ResourceManager.GetString("RoverItem1", resourceCulture);
            }
        }
        
        internal static string RoverItem2 {
            get {
                return ResourceManager.GetString("RoverItem2", resourceCulture);
            }
        }
        
        internal static string RoverItem3 {
            get {
                return ResourceManager.GetString("RoverItem3", resourceCulture);
            }
        }
        
        internal static string RoverItem4 {
            get {
                return ResourceManager.GetString("RoverItem4", resourceCulture);
            }
        }
        
        internal static string RoverItem5 {
            get {
                return ResourceManager.GetString("RoverItem5", resourceCulture);
            }
        }
        
        internal static string RoverItem6 {
            get {
                return ResourceManager.GetString("RoverItem6", resourceCulture);
            }
        }
        
        internal static string RoverPopUpTitulo {
            get {
                return ResourceManager.GetString("RoverPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string RTKItem1 {
            get {
                return ResourceManager.GetString("RTKItem1", resourceCulture);
            }
        }
        
        internal static string RTKItem2 {
            get {
                return ResourceManager.GetString("RTKItem2", resourceCulture);
            }
        }
        
        internal static string RTKItem3 {
            get {
                return ResourceManager.GetString("RTKItem3", resourceCulture);
            }
        }
        
        internal static string RTKItem4 {
            get {
                return ResourceManager.GetString("RTKItem4", resourceCulture);
            }
        }
        
        internal static string RTKItem5 {
            get {
                return ResourceManager.GetString("RTKItem5", resourceCulture);
            }
        }
        
        internal static string RTKItem6 {
            get {
                return ResourceManager.GetString("RTKItem6", resourceCulture);
            }
        }
        
        internal static string RTKPopUpTitulo {
            get {
                return ResourceManager.GetString("RTKPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string SensorDePressaoPopUpConfigurar {
            get {
                return ResourceManager.GetString("SensorDePressaoPopUpConfigurar", resourceCulture);
            }
        }
        
        internal static string SensorDePressaoPopUpTitulo {
            get {
                return ResourceManager.GetString("SensorDePressaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string SensorDePressaoPopUpZerar {
            get {
                return ResourceManager.GetString("SensorDePressaoPopUpZerar", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpConfiguracao {
            get {
                return ResourceManager.GetString("SistemaPopUpConfiguracao", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpInformacao {
            get {
                return ResourceManager.GetString("SistemaPopUpInformacao", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpTitulo {
            get {
                return ResourceManager.GetString("SistemaPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpVelocidadeDeSimulacao {
            get {
                return ResourceManager.GetString("SistemaPopUpVelocidadeDeSimulacao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoAguardarEstabilizarADose {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoAguardarEstabilizarADose", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoCalcularPulsos {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoCalcularPulsos", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoColetaDoProdutoLiberada {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoColetaDoProdutoLiberada", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoDesligarPulverizacao {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoDesligarPulverizacao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoDoseNaoEstabilizada {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoDoseNaoEstabilizada", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoBtnConfirmarInformacoes {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoBtnConfirmarInformacoes", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoBtnDoseTeorica {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoBtnDoseTeorica", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoBtnLarguraDasSecoes {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoBtnLarguraDasSecoes", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoBtnPulsosDoFluxometro {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoBtnPulsosDoFluxometro", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoBtnVelocidadeDeSimulacao {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoBtnVelocidadeDeSimulacao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoDoseTeorica {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoDoseTeorica", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoFrameInformacoesTitulo {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoFrameInformacoesTitulo", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoLarguraTotalDaBarra {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoLarguraTotalDaBarra", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoPulsosAtuaisDoFluxometro {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoPulsosAtuaisDoFluxometro", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoQuantidadeDeBicos {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoQuantidadeDeBicos", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoTitulo {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoTitulo", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoVelocidadeDeSimulacao {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoVelocidadeDeSimulacao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoInformacaoVoltar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoInformacaoVoltar", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoLigarPulverizacao {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoLigarPulverizacao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoProntoParaCalcularOsPulsos {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoProntoParaCalcularOsPulsos", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoProntoParaLigarAPulverizacao {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoProntoParaLigarAPulverizacao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoTitulo {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoTitulo", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoDoComandoVoltar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoDoComandoVoltar", resourceCulture);
            }
        }
    }
}
