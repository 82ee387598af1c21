using PropertyChanged;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos
{
    /// <summary>A botoeira de trabalho (ConfigurarBotoeiraDeTrabalho): um só no aplicativo (singleton).</summary>
    [AddINotifyPropertyChangedInterface]
    public class BotoeiraDeTrabalho
    {
        /// <summary>
        /// Until the work-switch screen saves a type, this holds the zero value of TipoDeBotoeira.
        /// </summary>
        public Estados.TipoDeBotoeira Tipo { get; set; }

        /// <summary>O módulo da eletrônica em que a botoeira está ligada.</summary>
        public int Endereco { get; set; } = 1;

        /// <summary>Se a leitura do sensor da botoeira é invertida.</summary>
        public bool InverterLeituraDoSensor { get; set; }
    }
}
