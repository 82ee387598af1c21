// Stand-in for the maker's presentation components: the model of a bar of interactive buttons (a null is an empty
// place). Among its selectable buttons one is selected at a time: selecting one clears the others.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Solribex.Presentation.View.Collections;

namespace Solribex.Presentation.View.Components
{
    public class ModeloApresentacaoBarraBotoesInterativos
    {
        private readonly List<ModeloApresentacaoBotaoInterativoSelecionavel> observados = new List<ModeloApresentacaoBotaoInterativoSelecionavel>();

        public ModeloApresentacaoBarraBotoesInterativos(List<ModeloApresentacaoBotaoInterativo> botoes)
        {
            BotoesInterativos.CollectionChanged += (_, __) => ObservarSelecionaveis();
            BotoesInterativos.ReplaceRange(botoes);
        }

        public SimpleObservableRangeCollection<ModeloApresentacaoBotaoInterativo> BotoesInterativos { get; } =
            new SimpleObservableRangeCollection<ModeloApresentacaoBotaoInterativo>();

        /// <summary>A barra passa a ter os botões selecionáveis seguidos dos outros botões.</summary>
        public void SubstituirTodosBotoes(List<ModeloApresentacaoBotaoInterativoSelecionavel> botoesSelecionaveis,
                                          List<ModeloApresentacaoBotaoInterativo> botoes)
        {
            BotoesInterativos.ReplaceRange(botoesSelecionaveis.Cast<ModeloApresentacaoBotaoInterativo>().Concat(botoes));
        }

        private void ObservarSelecionaveis()
        {
            observados.ForEach(b => b.PropertyChanged -= SelecionavelPropertyChanged);
            observados.Clear();
            observados.AddRange(BotoesInterativos.OfType<ModeloApresentacaoBotaoInterativoSelecionavel>());
            observados.ForEach(b => b.PropertyChanged += SelecionavelPropertyChanged);
        }

        private void SelecionavelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ModeloApresentacaoBotaoInterativoSelecionavel.Selecionado)
                || !((ModeloApresentacaoBotaoInterativoSelecionavel)sender).Selecionado) return;
            foreach (var outro in observados.Where(b => b != sender)) outro.Selecionado = false;
        }
    }
}
