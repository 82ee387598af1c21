// Stand-in for the sprayer controller's models: the spraying controller as the app drives it; Power turns the
// application on (the valve works in automatic) and off (the valve is shut).
using System.Windows.Input;
using PropertyChanged;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Controladores
{
    [AddINotifyPropertyChangedInterface]
    public class ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacao(ControladorPulverizador controlador)
        {
            Controlador = controlador;
            ComandoPower = new ComandoDoDispositivo(_ => LigarDesligar(!Ligado));
        }

        public ControladorPulverizador Controlador { get; }

        /// <summary>A aplicação está ligada: o comando do aparelho não está desligado (quem quer que o tenha ligado).</summary>
        public bool Ligado => Controlador.Modo != ModoDoComando.Desligado;

        /// <summary>Liga a aplicação se está desligada, e a desliga se está ligada.</summary>
        public ICommand ComandoPower { get; }

        public void LigarDesligar(bool ligar) => Controlador.Modo = ligar ? ModoDoComando.Automatico : ModoDoComando.Desligado;
    }
}
