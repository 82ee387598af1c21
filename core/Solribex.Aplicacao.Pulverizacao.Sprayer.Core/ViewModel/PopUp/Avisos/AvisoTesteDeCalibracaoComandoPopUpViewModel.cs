using PropertyChanged;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos
{
    /// <summary>
    /// O aviso antes do teste de calibração do comando: a pulverização será ligada. O resultado diz se o usuário voltou
    /// sem ligar: true com "Não" (BtnVoltar), com o voltar e com um toque fora; false com "Ligar", que libera o teste
    /// (e a coleta do produto, que sem o volume coletado leva ao AvisoVolumeColetadoNaoInformadoPopUp).
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AvisoTesteDeCalibracaoComandoPopUpViewModel : PresentationModelBase<Void, bool?>
    {
        public AvisoTesteDeCalibracaoComandoPopUpViewModel()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(true), SynchronizationBehavior.Ignore, true);
            AvisoVolumeColetadoNaoInformadoPopUp = new SynchronizedCommand(() => Finish(false), SynchronizationBehavior.Ignore, true);
        }

        /// <summary>"Não": volta sem ligar.</summary>
        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>"Ligar": confirma; o teste liga a pulverização.</summary>
        public SynchronizedCommand AvisoVolumeColetadoNaoInformadoPopUp { get; }
    }
}
