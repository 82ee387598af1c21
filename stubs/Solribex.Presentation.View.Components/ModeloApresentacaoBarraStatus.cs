// Stand-in for the maker's presentation components: the model of the status bar (a text and the connection icons,
// each showing the image of its state).
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using PropertyChanged;
using Solribex.Presentation.View.Collections;

namespace Solribex.Presentation.View.Components
{
    public enum EstadoIconeBarraStatus
    {
        INDECISO_Cinza,
        INATIVO_Vermelho,
        ATIVO_Verde
    }

    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoBarraStatus
    {
        public ModeloApresentacaoBarraStatus(SynchronizationContext contexto,
                                             SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> icones, string texto)
        {
            Contexto = contexto;
            Icones = icones;
            Texto = texto;
        }

        /// <summary>O contexto (da interface) em que a barra é atualizada.</summary>
        public SynchronizationContext Contexto { get; }

        public SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> Icones { get; }

        public string Texto { get; set; }
    }

    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoIconeBarraStatus
    {
        private readonly Dictionary<EstadoIconeBarraStatus, string> imagens;

        public ModeloApresentacaoIconeBarraStatus(Dictionary<EstadoIconeBarraStatus, string> imagens)
        {
            this.imagens = imagens;
        }

        public EstadoIconeBarraStatus Estado { get; set; } = EstadoIconeBarraStatus.INDECISO_Cinza;

        /// <summary>A imagem do estado atual (nula se o ícone não tem imagem para ele).</summary>
        [DependsOn(nameof(Estado))]
        public string Imagem => imagens.TryGetValue(Estado, out var imagem) ? imagem : null;
    }
}
