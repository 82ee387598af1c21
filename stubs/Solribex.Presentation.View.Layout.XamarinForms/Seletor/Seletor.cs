// Stand-in for the maker's layout library (Seletor): the frame of a Seletor page. It shows the page's status bar (text
// and icons), its left bar (BarraGrupoTelas) and right bar (BarraTelas) as buttons laid out by the attached bar
// settings, and in the centre the view that AplicacaoConverter gives for [page, ConteudoAtual]. It follows the page:
// a new ConteudoAtual changes the centre, new buttons in a bar rebuild that bar, a status icon's new state rebuilds the
// status bar. No renderer: a tree of views.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;
using Esquerda = Solribex.Presentation.View.Layout.XamarinForms.Seletor.ConfiguracaoBarraBotoesInterativosEsquerda;
using Direita = Solribex.Presentation.View.Layout.XamarinForms.Seletor.ConfiguracaoBarraBotoesInterativosDireita;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public class Seletor : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoSeletorProperty =
            BindableProperty.Create(nameof(ModeloApresentacaoSeletor), typeof(IModeloApresentacaoSeletor), typeof(Seletor),
                                    propertyChanged: (b, antigo, novo) => ((Seletor)b).TrocarModelo((IModeloApresentacaoSeletor)antigo, (IModeloApresentacaoSeletor)novo));
        public static readonly BindableProperty AplicacaoConverterProperty =
            BindableProperty.Create(nameof(AplicacaoConverter), typeof(IMultiValueConverter), typeof(Seletor), propertyChanged: (b, _, __) => ((Seletor)b).AtualizarConteudo());
        public static readonly BindableProperty CorFundoPrimariaBarraStatusProperty = Cor(nameof(CorFundoPrimariaBarraStatus));
        public static readonly BindableProperty CorFundoSecundariaBarraStatusProperty = Cor(nameof(CorFundoSecundariaBarraStatus));
        public static readonly BindableProperty CorTextoBarraStatusProperty = Cor(nameof(CorTextoBarraStatus));

        private readonly StackLayout barraStatus = new StackLayout { StyleId = "barraStatus", Orientation = StackOrientation.Horizontal };
        private readonly StackLayout barraEsquerda = new StackLayout { StyleId = "barraEsquerda" };
        private readonly StackLayout barraDireita = new StackLayout { StyleId = "barraDireita" };
        private readonly ContentView conteudoCentral = new ContentView { StyleId = "conteudoCentral" };
        private readonly List<INotifyCollectionChanged> colecoesObservadas = new List<INotifyCollectionChanged>();
        private readonly List<INotifyPropertyChanged> iconesObservados = new List<INotifyPropertyChanged>();

        public Seletor()
        {
            var grade = new Grid();
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grade.Children.Add(barraStatus, 0, 3, 0, 1);
            grade.Children.Add(barraEsquerda, 0, 1);
            grade.Children.Add(conteudoCentral, 1, 1);
            grade.Children.Add(barraDireita, 2, 1);
            Content = grade;
        }

        public IModeloApresentacaoSeletor ModeloApresentacaoSeletor
        {
            get => (IModeloApresentacaoSeletor)GetValue(ModeloApresentacaoSeletorProperty);
            set => SetValue(ModeloApresentacaoSeletorProperty, value);
        }

        /// <summary>Dá a view central para [ModeloApresentacaoSeletor, ConteudoAtual].</summary>
        public IMultiValueConverter AplicacaoConverter
        {
            get => (IMultiValueConverter)GetValue(AplicacaoConverterProperty);
            set => SetValue(AplicacaoConverterProperty, value);
        }

        public Color CorFundoPrimariaBarraStatus { get => (Color)GetValue(CorFundoPrimariaBarraStatusProperty); set => SetValue(CorFundoPrimariaBarraStatusProperty, value); }
        public Color CorFundoSecundariaBarraStatus { get => (Color)GetValue(CorFundoSecundariaBarraStatusProperty); set => SetValue(CorFundoSecundariaBarraStatusProperty, value); }
        public Color CorTextoBarraStatus { get => (Color)GetValue(CorTextoBarraStatusProperty); set => SetValue(CorTextoBarraStatusProperty, value); }

        private static BindableProperty Cor(string nome) =>
            BindableProperty.Create(nome, typeof(Color), typeof(Seletor), Color.Default, propertyChanged: (b, _, __) => ((Seletor)b).AtualizarBarraStatus());

        private void TrocarModelo(IModeloApresentacaoSeletor antigo, IModeloApresentacaoSeletor novo)
        {
            if (antigo != null) antigo.PropertyChanged -= ModeloPropertyChanged;
            if (novo != null) novo.PropertyChanged += ModeloPropertyChanged;
            AtualizarBarraStatus();
            AtualizarBarras();
            AtualizarConteudo();
        }

        private void ModeloPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IModeloApresentacaoSeletor.ConteudoAtual): AtualizarConteudo(); break;
                case nameof(IModeloApresentacaoSeletor.BarraStatus): AtualizarBarraStatus(); break;
                case nameof(IModeloApresentacaoSeletor.BarraGrupoTelas):
                case nameof(IModeloApresentacaoSeletor.BarraTelas):
                case nameof(IModeloApresentacaoSeletor.BarrasLateraisVisiveis): AtualizarBarras(); break;
            }
        }

        private void AtualizarConteudo()
        {
            var modelo = ModeloApresentacaoSeletor;
            conteudoCentral.Content = modelo == null || AplicacaoConverter == null ? null
                : AplicacaoConverter.Convert(new object[] { modelo, modelo.ConteudoAtual }, typeof(Xamarin.Forms.View), null, CultureInfo.CurrentCulture) as Xamarin.Forms.View;
        }

        /// <summary>Refaz a barra de status; ela é refeita de novo quando o estado de um ícone muda.</summary>
        private void AtualizarBarraStatus()
        {
            var status = ModeloApresentacaoSeletor?.BarraStatus;
            barraStatus.BackgroundColor = CorFundoPrimariaBarraStatus;
            barraStatus.Children.Clear();
            iconesObservados.ForEach(i => i.PropertyChanged -= IconePropertyChanged);
            iconesObservados.Clear();
            if (status == null) return;
            barraStatus.Children.Add(new Label { Text = status.Texto, TextColor = CorTextoBarraStatus });
            iconesObservados.AddRange(status.Icones.Cast<INotifyPropertyChanged>());
            iconesObservados.ForEach(i => i.PropertyChanged += IconePropertyChanged);
            foreach (var icone in status.Icones)
            {
                barraStatus.Children.Add(new Image { Source = icone.Imagem == null ? null : ImageSource.FromResource(icone.Imagem), BackgroundColor = CorFundoSecundariaBarraStatus });
            }
        }

        private void IconePropertyChanged(object sender, PropertyChangedEventArgs e) => AtualizarBarraStatus();

        /// <summary>Refaz as duas barras laterais com os botões atuais e as configurações anexadas.</summary>
        internal void AtualizarBarras()
        {
            colecoesObservadas.ForEach(c => c.CollectionChanged -= BotoesCollectionChanged);
            colecoesObservadas.Clear();
            var modelo = ModeloApresentacaoSeletor;
            bool visiveis = modelo?.BarrasLateraisVisiveis ?? false;
            barraEsquerda.IsVisible = barraDireita.IsVisible = visiveis;
            Montar(barraEsquerda, modelo?.BarraGrupoTelas, new Lado<Esquerda>(this));
            Montar(barraDireita, modelo?.BarraTelas, new Lado<Direita>(this));
        }

        private void BotoesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => AtualizarBarras();

        private void Montar<TLado>(StackLayout barra, ModeloApresentacaoBarraBotoesInterativos modelo, Lado<TLado> lado)
        {
            barra.Children.Clear();
            barra.BackgroundColor = lado.Valor<Color>(ConfiguracaoBarraBotoesInterativos<TLado>.CorFundoPrimariaProperty);
            if (modelo == null) return;
            colecoesObservadas.Add(modelo.BotoesInterativos);
            modelo.BotoesInterativos.CollectionChanged += BotoesCollectionChanged;
            // the bar holds the model's buttons from PosicaoInicial; the ordering is how it lays them out. QuantidadeMaxima is
            // how many fit at once: with more, the bar rolls (no renderer here, so every button is laid out and reachable)
            IEnumerable<ModeloApresentacaoBotaoInterativo> botoes = modelo.BotoesInterativos
                .Skip(lado.Valor<int>(ConfiguracaoBarraBotoesInterativos<TLado>.PosicaoInicialBotoesBarraProperty)).ToList();
            var ordem = lado.Valor<OrdenacaoBotoesBarraBotoesInterativos>(ConfiguracaoBarraBotoesInterativos<TLado>.OrdenacaoBotoesBarraBotoesInterativosProperty);
            if (ordem == OrdenacaoBotoesBarraBotoesInterativos.Invertida || ordem == OrdenacaoBotoesBarraBotoesInterativos.Decrescente) botoes = botoes.Reverse();
            if (ordem == OrdenacaoBotoesBarraBotoesInterativos.DiretaOrdemPreenchimento || ordem == OrdenacaoBotoesBarraBotoesInterativos.Decrescente)
                botoes = botoes.Where(b => b != null).Concat(botoes.Where(b => b == null));
            foreach (var botao in botoes)
            {
                barra.Children.Add(botao == null ? new ContentView() : lado.Botao(botao));
            }
        }

        /// <summary>Lê as configurações anexadas de um lado e faz os botões dele.</summary>
        private sealed class Lado<TLado>
        {
            private readonly Seletor seletor;

            public Lado(Seletor seletor) => this.seletor = seletor;

            public T Valor<T>(BindableProperty propriedade) => (T)seletor.GetValue(propriedade);

            public BotaoBarra Botao(ModeloApresentacaoBotaoInterativo modelo)
            {
                bool biFasico = modelo is ModeloApresentacaoBotaoInterativoBiFasico || modelo is ModeloApresentacaoBotaoPower;
                return new BotaoBarra(modelo)
                {
                    CorFundo = Valor<Color>(biFasico ? Cfg.CorFundoBotoesBiFasicosProperty : Cfg.CorFundoBotoesProperty),
                    CorFundoSelecionado = Valor<Color>(Cfg.CorFundoBotoesBiFasicosSelecionadoProperty),
                    CorTitulo = Valor<Color>(biFasico ? Cfg.CorTituloBotoesBiFasicosProperty : Cfg.CorTituloBotoesProperty),
                    CorTituloSelecionado = Valor<Color>(Cfg.CorTituloBotoesBiFasicosSelecionadoProperty),
                    CorBorda = Valor<Color>(biFasico ? Cfg.CorBordaBotoesBiFasicosProperty : Cfg.CorBordaBotoesProperty),
                    CornerRadius = Valor<float>(biFasico ? Cfg.RaioBordaBotoesBiFasicosProperty : Cfg.RaioBordaBotoesProperty),
                    AtributoFonteTitulo = Valor<FontAttributes>(biFasico ? Cfg.AtributoFonteTituloBotoesBiFasicosProperty : Cfg.AtributoFonteTituloBotoesProperty)
                };
            }

            private abstract class Cfg : ConfiguracaoBarraBotoesInterativos<TLado>
            {
            }
        }

        /// <summary>Um botão de barra: mostra e executa um modelo qualquer, com as cores de selecionado dos de duas fases.</summary>
        private sealed class BotaoBarra : BotaoInterativoSelecionavelBase
        {
            private readonly ModeloApresentacaoBotaoInterativo modelo;

            public BotaoBarra(ModeloApresentacaoBotaoInterativo modelo)
            {
                this.modelo = modelo;
                Atualizar();
            }

            protected override ModeloApresentacaoBotaoInterativo Modelo => modelo;
        }
    }
}
