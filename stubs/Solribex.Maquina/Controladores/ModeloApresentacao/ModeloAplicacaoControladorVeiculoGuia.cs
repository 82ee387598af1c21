// Stand-in for the sprayer controller's guidance (the vehicle guide): the guidance line (straight AB, curve AB, free
// curve, straight shot from the heading), its realignment, flags, headland, section cut and the worked-area display.
// Everything follows the controller's GPS: points are taken where the vehicle is, curves are recorded as it moves.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloApresentacao
{
    public enum TipoLinhaGuia
    {
        Nenhuma,
        RetaAB,
        CurvaAB,
        CurvaLivre,
        TiroReto
    }

    [AddINotifyPropertyChangedInterface]
    public class ModeloAplicacaoControladorVeiculoGuia
    {
        /// <summary>Distância mínima (m) entre A e B para a linha existir.</summary>
        public const double DistanciaMinimaAB = 1;

        private readonly ControladorPulverizador controlador;
        private readonly List<ComandoDoDispositivo> comandos = new List<ComandoDoDispositivo>();

        public ModeloAplicacaoControladorVeiculoGuia(ControladorPulverizador controlador)
        {
            this.controlador = controlador;
            controlador.AoAvancar += (_, __) => Registrar();
            ComandoExibirTipoDeLinha = Novo(_ => ExibindoTiposDeLinha = true);
            ComandoSelecionarTipoDeLinha = Novo(p => SelecionarTipoDeLinha((TipoLinhaGuia)p));
            ComandoMarcarPontoA = Novo(_ => MarcarPontoA(), () => TipoDeLinha == TipoLinhaGuia.RetaAB || TipoDeLinha == TipoLinhaGuia.CurvaAB);
            ComandoMarcarPontoB = Novo(_ => MarcarPontoB(), () => PontoBHabilitado);
            ComandoRealinharCentro = Novo(_ => Deslocamento = Lateral(PosicaoAtual), () => LinhaCriada);
            ComandoRealinharDireita = Novo(_ => Deslocamento += PassoRealinhamento, () => LinhaCriada);
            ComandoRealinharEsquerda = Novo(_ => Deslocamento -= PassoRealinhamento, () => LinhaCriada);
            ComandoGravarCurvaLivre = Novo(_ => GravarCurvaLivre(), () => TipoDeLinha == TipoLinhaGuia.CurvaLivre);
            ComandoAbrirBussola = Novo(_ => BussolaAberta = true, () => TipoDeLinha == TipoLinhaGuia.TiroReto);
            ComandoFecharBussolaTiroRecto = Novo(p => FecharBussola(p is bool confirmar && confirmar));
            ComandoAlinharTiroReto = Novo(_ => FecharBussola(true), () => TipoDeLinha == TipoLinhaGuia.TiroReto);
            ComandoApagarLinha = Novo(_ => ApagarLinha(), () => PontoAMarcado || LinhaCriada);
            ComandoCriarBandeira = Novo(_ => Bandeiras.Add(PosicaoAtual));
            ComandoOcultarExibirBandeiras = Novo(_ => BandeirasVisiveis = !BandeirasVisiveis);
            ComandoCriarBordadura = Novo(_ => GravarBordadura());
            ComandoOcultarExibirBordadura = Novo(_ => BordaduraVisivel = !BordaduraVisivel, () => BordaduraCriada);
            ComandoOcultarExibirMargemBordadura = Novo(_ => MargemBordaduraVisivel = !MargemBordaduraVisivel, () => BordaduraCriada);
            ComandoTesoura = Novo(_ => CorteAutomaticoDeSecoes = !CorteAutomaticoDeSecoes);
            ComandoExibirTrabalho = Novo(_ => ExibindoTrabalho = !ExibindoTrabalho);
        }

        public TipoLinhaGuia TipoDeLinha { get; private set; }

        /// <summary>O menu de tipos de linha está aberto.</summary>
        public bool ExibindoTiposDeLinha { get; private set; }

        public Position2D PontoA { get; private set; }
        public bool PontoAMarcado { get; private set; }
        public Position2D PontoB { get; private set; }
        public bool LinhaCriada { get; private set; }

        /// <summary>O ponto B pode ser marcado: A já foi e a linha ainda não existe, ou é uma reta (B de novo a reajusta).</summary>
        public bool PontoBHabilitado => PontoAMarcado && (!LinhaCriada || TipoDeLinha == TipoLinhaGuia.RetaAB);

        /// <summary>Rumo da linha (graus, 0 = norte).</summary>
        public double RumoDaLinha { get; private set; }

        /// <summary>Deslocamento lateral da linha (m, positivo para a direita do rumo).</summary>
        public double Deslocamento { get; private set; }

        /// <summary>Quanto (m) um toque em Realinhar à direita/esquerda desloca a linha.</summary>
        public double PassoRealinhamento { get; set; } = 0.1;

        /// <summary>Distância lateral (m) do veículo à linha (positiva: o veículo está à direita dela).</summary>
        public double ErroLateral { get; private set; }

        /// <summary>Pontos da curva (AB ou livre) gravados.</summary>
        public ObservableCollection<Position2D> Curva { get; } = new ObservableCollection<Position2D>();
        public bool GravandoCurva { get; private set; }

        public bool BussolaAberta { get; private set; }

        public ObservableCollection<Position2D> Bandeiras { get; } = new ObservableCollection<Position2D>();
        public bool BandeirasVisiveis { get; private set; } = true;

        public ObservableCollection<Position2D> Bordadura { get; } = new ObservableCollection<Position2D>();
        public bool GravandoBordadura { get; private set; }
        public bool BordaduraCriada { get; private set; }
        public bool BordaduraVisivel { get; private set; } = true;
        public bool MargemBordaduraVisivel { get; private set; }

        /// <summary>A tesoura: o corte automático das seções onde já foi aplicado.</summary>
        public bool CorteAutomaticoDeSecoes { get; private set; }

        /// <summary>A área trabalhada está sendo mostrada.</summary>
        public bool ExibindoTrabalho { get; private set; }

        public Position2D PosicaoAtual => new Position2D(new EarthArc(controlador.Latitude), new EarthArc(controlador.Longitude));

        public ICommand ComandoExibirTipoDeLinha { get; }
        /// <summary>Parâmetro: o <see cref="TipoLinhaGuia"/>.</summary>
        public ICommand ComandoSelecionarTipoDeLinha { get; }
        public ICommand ComandoMarcarPontoA { get; }
        public ICommand ComandoMarcarPontoB { get; }
        public ICommand ComandoRealinharCentro { get; }
        public ICommand ComandoRealinharDireita { get; }
        public ICommand ComandoRealinharEsquerda { get; }
        public ICommand ComandoGravarCurvaLivre { get; }
        public ICommand ComandoAbrirBussola { get; }
        /// <summary>Parâmetro: true confirma (cria a linha no rumo atual), false só fecha.</summary>
        public ICommand ComandoFecharBussolaTiroRecto { get; }
        public ICommand ComandoAlinharTiroReto { get; }
        public ICommand ComandoApagarLinha { get; }
        public ICommand ComandoCriarBandeira { get; }
        public ICommand ComandoOcultarExibirBandeiras { get; }
        /// <summary>Começa a gravar a bordadura por onde o veículo anda; o segundo toque a fecha.</summary>
        public ICommand ComandoCriarBordadura { get; }
        public ICommand ComandoOcultarExibirBordadura { get; }
        public ICommand ComandoOcultarExibirMargemBordadura { get; }
        public ICommand ComandoTesoura { get; }
        public ICommand ComandoExibirTrabalho { get; }

        private ComandoDoDispositivo Novo(Action<object> executar, Func<bool> podeExecutar = null)
        {
            var comando = new ComandoDoDispositivo(p =>
            {
                executar(p);
                if (LinhaCriada) ErroLateral = Lateral(PosicaoAtual) - Deslocamento;
                comandos.ForEach(c => c.AvisarMudanca());
            }, podeExecutar);
            comandos.Add(comando);
            return comando;
        }

        /// <summary>Outro tipo apaga a linha do atual; o mesmo tipo de novo a mantém.</summary>
        private void SelecionarTipoDeLinha(TipoLinhaGuia tipo)
        {
            if (tipo != TipoDeLinha) ApagarLinha();
            TipoDeLinha = tipo;
            ExibindoTiposDeLinha = false;
        }

        private void MarcarPontoA()
        {
            ApagarLinha();
            PontoA = PosicaoAtual;
            PontoAMarcado = true;
        }

        private void MarcarPontoB()
        {
            var b = PosicaoAtual;
            if (PontoA.DistanciaAte(b) < DistanciaMinimaAB) return;
            PontoB = b;
            var (norte, leste) = b.MetrosDesde(PontoA);
            CriarLinha(Math.Atan2(leste, norte) * 180 / Math.PI);
        }

        private void GravarCurvaLivre()
        {
            if (!GravandoCurva)
            {
                ApagarLinha();
                PontoA = PosicaoAtual;
                Curva.Add(PontoA);
                GravandoCurva = true;
                return;
            }
            GravandoCurva = false;
            if (Curva.Count > 1) CriarLinha(RumoDaLinha);
        }

        private void FecharBussola(bool confirmar)
        {
            BussolaAberta = false;
            if (!confirmar) return;
            ApagarLinha();
            PontoA = PosicaoAtual;
            CriarLinha(controlador.Rumo);
        }

        private void CriarLinha(double rumo)
        {
            RumoDaLinha = rumo;
            Deslocamento = 0;
            LinhaCriada = true;
        }

        private void ApagarLinha()
        {
            PontoAMarcado = LinhaCriada = GravandoCurva = false;
            Deslocamento = ErroLateral = 0;
            Curva.Clear();
        }

        private void GravarBordadura()
        {
            if (!GravandoBordadura)
            {
                Bordadura.Clear();
                BordaduraCriada = false;
                Bordadura.Add(PosicaoAtual);
                GravandoBordadura = true;
                return;
            }
            GravandoBordadura = false;
            BordaduraCriada = Bordadura.Count >= 3;
        }

        /// <summary>A cada passo do controlador: grava as curvas e a bordadura, mede o erro lateral.</summary>
        private void Registrar()
        {
            var aqui = PosicaoAtual;
            bool curvaAB = TipoDeLinha == TipoLinhaGuia.CurvaAB && PontoAMarcado && !LinhaCriada;
            if (curvaAB || GravandoCurva)
            {
                var (norte, leste) = aqui.MetrosDesde(Curva.Count > 0 ? Curva.Last() : PontoA);
                if (norte != 0 || leste != 0) RumoDaLinha = Math.Atan2(leste, norte) * 180 / Math.PI;
                Curva.Add(aqui);
            }
            if (GravandoBordadura) Bordadura.Add(aqui);
            if (LinhaCriada) ErroLateral = Lateral(aqui) - Deslocamento;
        }

        /// <summary>Distância lateral (m) do ponto à linha base (por A, no rumo da linha), positiva à direita.</summary>
        private double Lateral(Position2D ponto)
        {
            var (norte, leste) = ponto.MetrosDesde(PontoA);
            double rumo = RumoDaLinha * Math.PI / 180;
            return leste * Math.Cos(rumo) - norte * Math.Sin(rumo);
        }
    }
}
