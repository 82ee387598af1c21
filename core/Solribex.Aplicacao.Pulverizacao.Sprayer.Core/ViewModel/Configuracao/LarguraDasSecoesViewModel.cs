using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>Uma linha da tabela de larguras: a seção e sua largura.</summary>
    [AddINotifyPropertyChangedInterface]
    public class LarguraDaSecao
    {
        public int Numero { get; set; }

        public double Largura { get; set; }
    }

    /// <summary>
    /// A largura de cada seção da barra (tantas seções quanto a quantidade de seções do produto) e o comprimento total da barra.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class LarguraDasSecoesViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;
        private readonly ControladorPulverizador controlador;

        public LarguraDasSecoesViewModel(ConfiguracaoPulverizador configuracao, ControladorPulverizador controlador)
        {
            this.configuracao = configuracao;
            this.controlador = controlador;
            Carregar();
        }

        public ObservableCollection<LarguraDaSecao> Secoes { get; } = new ObservableCollection<LarguraDaSecao>();

        /// <summary>A soma das larguras (m).</summary>
        public double ComprimentoTotalDaBarra => Secoes.Sum(s => s.Largura);

        protected override void Carregar()
        {
            foreach (var secao in Secoes) ((INotifyPropertyChanged)secao).PropertyChanged -= LarguraMudou;
            Secoes.Clear();
            int quantidade = (int)configuracao.QuantidadeDeSecoes;
            for (int i = 0; i < quantidade; i++)
            {
                var secao = new LarguraDaSecao { Numero = i + 1, Largura = i < configuracao.LargurasDasSecoes.Count ? configuracao.LargurasDasSecoes[i] : 0 };
                ((INotifyPropertyChanged)secao).PropertyChanged += LarguraMudou;
                Secoes.Add(secao);
            }
            OnPropertyChanged(nameof(ComprimentoTotalDaBarra));
        }

        protected override Task<bool> Gravar()
        {
            configuracao.LargurasDasSecoes = Secoes.Select(s => s.Largura).ToList();
            // o controlador aplica pelas larguras das seções (as que a barra não tem ficam sem largura)
            controlador.LargurasDasSecoes = Enumerable.Range(0, ControladorPulverizador.QuantidadeDeSecoes)
                .Select(i => i < Secoes.Count ? Secoes[i].Largura : 0).ToArray();
            return Task.FromResult(true);
        }

        private void LarguraMudou(object sender, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(ComprimentoTotalDaBarra));
    }
}
