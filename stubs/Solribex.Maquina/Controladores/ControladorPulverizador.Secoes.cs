// Stand-in for the sprayer controller (see ControladorPulverizador.cs): the boom's sections, each opened or shut by its
// actuator, and the area and volume applied, which grow only while the application is on, by the open sections' width.
using System;
using System.Linq;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        /// <summary>Quantas seções (atuadores) a barra tem.</summary>
        public const int QuantidadeDeSecoes = 12;

        private readonly bool[] secoesAbertas = Enumerable.Repeat(true, QuantidadeDeSecoes).ToArray();

        /// <summary>Largura de cada seção (m), da primeira à última.</summary>
        public double[] LargurasDasSecoes { get; set; } = Enumerable.Repeat(1.0, QuantidadeDeSecoes).ToArray();

        /// <summary>Área aplicada desde o início (m²).</summary>
        public double AreaAplicada { get; private set; }

        /// <summary>Volume aplicado desde o início (L): o que passou pelo fluxômetro com a aplicação ligada.</summary>
        public double VolumeAplicado { get; private set; }

        /// <summary>Largura que está aplicando agora (m): a das seções abertas.</summary>
        public double LarguraAplicando => Modo == ModoDoComando.Desligado ? 0
            : Enumerable.Range(0, QuantidadeDeSecoes).Where(i => secoesAbertas[i]).Sum(i => LargurasDasSecoes[i]);

        /// <summary>Se a seção (de 1 a <see cref="QuantidadeDeSecoes"/>) está aberta.</summary>
        public bool SecaoAberta(int numero) => secoesAbertas[numero - 1];

        /// <summary>O atuador da seção abre a seção fechada e fecha a aberta.</summary>
        public void AlternarSecao(int numero)
        {
            secoesAbertas[numero - 1] = !secoesAbertas[numero - 1];
            SecaoAlterada?.Invoke(this, numero);
        }

        /// <summary>Depois que um atuador abre ou fecha sua seção (o número da seção).</summary>
        public event EventHandler<int> SecaoAlterada;

        partial void Aplicar(double metros, double litros)
        {
            AreaAplicada += metros * LarguraAplicando;
            if (Modo != ModoDoComando.Desligado) VolumeAplicado += litros;
        }
    }
}
