using System;
using System.ComponentModel;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteHVeiculoNenhum;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral
{
    /// <summary>
    /// O comum dos conteúdos centrais de configuração (IsoBus, Transistor, Ponte H): os comandos que abrem as telas de
    /// configuração, teste e informação (os de <see cref="ConteudoCentralConfiguracaoPonteHVeiculoNenhum"/>), as leituras
    /// do controlador que os botões de módulo mostram, refeitas a cada passo dele, e o
    /// produto com as suas doses (a teórica configurada e a real do controlador), como os painéis de operação.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ConteudoCentralConfiguracaoViewModelBase : IModeloApresentacaoConteudoPrincipal, INotifyPropertyChanged
    {
        private readonly ConteudoCentralConfiguracaoPonteHVeiculoNenhum comandos;
        private readonly ControladorPulverizador controlador;
        private readonly ModeloAplicacaoControladorVeiculoGuia guia;
        private readonly ConfiguracaoPulverizador configuracao;

        protected ConteudoCentralConfiguracaoViewModelBase(ConteudoCentralConfiguracaoPonteHVeiculoNenhum comandos,
            ControladorPulverizador controlador, ModeloAplicacaoControladorVeiculoGuia guia, ConfiguracaoPulverizador configuracao)
        {
            this.comandos = comandos;
            this.controlador = controlador;
            this.guia = guia;
            this.configuracao = configuracao;
            // Re-read on every controller step and on any configuration change, so the module
            // buttons follow the device.
            controlador.AoAvancar += (_, __) => Ler();
            ((INotifyPropertyChanged)configuracao).PropertyChanged += (_, __) => Ler();
            // First read in the constructor, so no text is null before the controller's first
            // step.
            Ler();
        }

        /// <summary>Uma leitura mudou (a tela refaz os botões de módulo).</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Forwarded from the shared ConteudoCentralConfiguracaoPonteHVeiculoNenhum, so every
        /// content uses the same command objects.
        /// </summary>
        public SynchronizedCommand ComandoBtnConfiguracaoDeInstalacao => comandos.ComandoBtnConfiguracaoDeInstalacao;
        public SynchronizedCommand ComandoBtnVelocidadeDeSimulacao => comandos.ComandoBtnVelocidadeDeSimulacao;
        public SynchronizedCommand ComandoBtnInformacaoSistema => comandos.ComandoBtnInformacaoSistema;
        public SynchronizedCommand ComandoBtnInformacaoDoGps => comandos.ComandoBtnInformacaoDoGps;
        public SynchronizedCommand ComandoConfigurarGpsSprayer => comandos.ComandoConfigurarGpsSprayer;
        public SynchronizedCommand ComandoBtnTesteDeCalibracao => comandos.ComandoBtnTesteDeCalibracao;
        public SynchronizedCommand ComandoBtnPulsosDoFluxometro => comandos.ComandoBtnPulsosDoFluxometro;
        public SynchronizedCommand ComandoBtnAcionamentoManual => comandos.ComandoBtnAcionamentoManual;
        public SynchronizedCommand ComandoBtnAvisoZerarSensorDePressao => comandos.ComandoBtnAvisoZerarSensorDePressao;
        public SynchronizedCommand ComandoBtnConfigurarSensorDePressao => comandos.ComandoBtnConfigurarSensorDePressao;
        public SynchronizedCommand ComandoBtnControle => comandos.ComandoBtnControle;
        public SynchronizedCommand ComandoBtnValvula => comandos.ComandoBtnValvula;
        public SynchronizedCommand ComandoBtnEndereco => comandos.ComandoBtnEndereco;
        public SynchronizedCommand ComandoBtnInerciaDoCorteDeSecao => comandos.ComandoBtnInerciaDoCorteDeSecao;
        public SynchronizedCommand ComandoBtnEnderecoDaEletronica => comandos.ComandoBtnEnderecoDaEletronica;
        public SynchronizedCommand ComandoBtnConfigurarTanque => comandos.ComandoBtnConfigurarTanque;

        /// <summary>GPS: satélites captados e velocidade (km/h).</summary>
        public string Satelites { get; private set; }
        public string Velocidade { get; private set; }

        /// <summary>Rover (receptor GNSS): rumo do veículo (°) e sinal do receptor (dB).</summary>
        public string Rumo { get; private set; }
        public string SinalDoReceptor { get; private set; }

        /// <summary>RTK: margem do enlace de rádio com a base (dB).</summary>
        public string SinalDoRadioRtk { get; private set; }

        /// <summary>Piloto: ângulo do veículo com a linha guia (°) e distância lateral a ela (cm); zero sem linha.</summary>
        public string AnguloDoPiloto { get; private set; }
        public string PrecisaoDoPiloto { get; private set; }

        /// <summary>Comando: pressão (bar) e vazão (L/min).</summary>
        public string Pressao { get; private set; }
        public string Vazao { get; private set; }

        /// <summary>Produto: nome, dose real (L/ha, do controlador) e dose teórica (L/ha, configurada).</summary>
        public string NomeDoProduto { get; private set; }
        public string DoseReal { get; private set; }
        public string DoseTeorica { get; private set; }

        private void Ler()
        {
            // The heading difference is wrapped to -180..180 °: a heading of 10 ° on a line at 350
            // ° gives 20, not -340. It stays zero while no line is created.
            double angulo = guia.LinhaCriada ? Math.IEEERemainder(controlador.Rumo - guia.RumoDaLinha, 360) : 0;
            Satelites = FormatoBrasileiro.Numero(controlador.Satelites, 0);
            Velocidade = FormatoBrasileiro.Numero(controlador.Velocidade, 1);
            Rumo = FormatoBrasileiro.Numero(controlador.Rumo, 1);
            SinalDoReceptor = FormatoBrasileiro.Numero(controlador.SinalDoReceptor, 1);
            SinalDoRadioRtk = FormatoBrasileiro.Numero(controlador.SinalDoRadioRtk, 1);
            AnguloDoPiloto = FormatoBrasileiro.Numero(angulo, 2);
            // Distance only, with the side dropped; the ×100 gives the centimetres shown. An error
            // of -0.153 becomes "15,30".
            PrecisaoDoPiloto = FormatoBrasileiro.Numero(Math.Abs(guia.ErroLateral) * 100, 2);
            Pressao = FormatoBrasileiro.Numero(controlador.Pressao, 2);
            Vazao = FormatoBrasileiro.Numero(controlador.Vazao, 2);
            NomeDoProduto = configuracao.NomeDoProduto;
            DoseReal = FormatoBrasileiro.Numero(controlador.DoseReal, 2);
            // The theoretical dose comes from the configuration and the real dose from the
            // controller. A configuration edit therefore shows without waiting for a step.
            DoseTeorica = FormatoBrasileiro.Numero(configuracao.DoseTeorica, 2);
        }
    }
}
