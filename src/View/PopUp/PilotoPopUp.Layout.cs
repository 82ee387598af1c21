/*
 * Builds, in code, a centered popup with a dark title band and six tappable items separated by
 * thin dark lines, all inside a rounded frame. Each item's background, enabled state and tap
 * command are bound to paths under ModeloApresentacao, resolved against the popup itself. The
 * background color is chosen by one shared converter that is also registered in Resources.
 * InitializeComponent sets Animation and Content, and its helpers only build and place elements.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp
{
    public partial class PilotoPopUp : PopUpPosicionavel
    {
        private PilotoPopUp TelaPilotoPopUp;

        /// <summary>
        /// Shared by the disabled-state color, title band, separators, border and item text.
        /// </summary>
        private static readonly Color CorEscura = new Color(0.19607843458652496, 0.19607843458652496, 0.19607843458652496, 1);

        /// <summary>
        /// The list grid has 13 auto-height rows: the title in row 0, separators in odd rows 1 to
        /// 11, and items in even rows 2 to 12.
        /// </summary>
        private void InitializeComponent()
        {
            TelaPilotoPopUp = this;
            NavigationPage.SetHasNavigationBar(this, false);

            var converterNodo = new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = CorEscura,
                CorEstadoErro = new Color(0.886274516582489, 0.0235294122248888, 0.07450980693101883, 1),
                CorEstadoNormal = new Color(1, 1, 1, 1),
                CorEstadoPressionado = new Color(0.9647058844566345, 0.6470588445663452, 0, 1)
            };
            Resources.Add("ConverterNodo", converterNodo);
            Resources.Add(new ResourceDictionary());

            Animation = new ScaleAnimation
            {
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true,
                PositionIn = MoveAnimationOptions.Center,
                PositionOut = MoveAnimationOptions.Center,
                ScaleIn = 1,
                ScaleOut = 1
            };

            var lista = new ProportionalGrid();
            for (int i = 0; i < 13; i++)
            {
                lista.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            var titulo = new ProportionalLabel
            {
                FontFamily = "Roboto",
                FontSize = 24,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.PilotoPopUpTitulo,
                TextColor = new Color(0.9803921580314636, 0.9803921580314636, 0.9803921580314636, 1),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(titulo, 1);
            Grid.SetColumn(titulo, 1);
            var gradeTitulo = CriarGradeItem();
            gradeTitulo.Children.Add(titulo);

            var quadroTitulo = new ProportionalFrame
            {
                BackgroundColor = CorEscura,
                Content = gradeTitulo
            };
            Grid.SetRow(quadroTitulo, 0);
            lista.Children.Add(quadroTitulo);

            lista.Children.Add(CriarSeparador(1));
            lista.Children.Add(CriarItem(2, ListaTextos.PilotoItem1, "ModeloApresentacao.BtnItem1", converterNodo));
            lista.Children.Add(CriarSeparador(3));
            lista.Children.Add(CriarItem(4, ListaTextos.PilotoItem2, "ModeloApresentacao.BtnItem2", converterNodo));
            lista.Children.Add(CriarSeparador(5));
            lista.Children.Add(CriarItem(6, ListaTextos.PilotoItem3, "ModeloApresentacao.BtnItem3", converterNodo));
            lista.Children.Add(CriarSeparador(7));
            lista.Children.Add(CriarItem(8, ListaTextos.PilotoItem4, "ModeloApresentacao.BtnItem4", converterNodo));
            lista.Children.Add(CriarSeparador(9));
            lista.Children.Add(CriarItem(10, ListaTextos.PilotoItem5, "ModeloApresentacao.BtnItem5", converterNodo));
            lista.Children.Add(CriarSeparador(11));
            lista.Children.Add(CriarItem(12, ListaTextos.PilotoItem6, "ModeloApresentacao.BtnItem6", converterNodo));

            var moldura = new ProportionalFrame
            {
                BorderColor = CorEscura,
                CornerRadius = 5,
                IsClippedToBounds = true
            };
            moldura.SetValue(Frame.OutlineColorProperty, Color.Black);
            moldura.Content = lista;

            var grade = new ProportionalGrid
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            grade.Children.Add(moldura);

            Content = grade;
        }

        private static ProportionalGrid CriarGradeItem()
        {
            var grade = new ProportionalGrid();
            // The 0.40/0.20/0.40 columns and 0.2/0.6/0.2 rows leave the middle cell at 20% of the
            // width and 60% of the height, where the label is placed.
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.40, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.20, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.40, GridUnitType.Star) });
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.2, GridUnitType.Star) });
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.6, GridUnitType.Star) });
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.2, GridUnitType.Star) });
            return grade;
        }

        private static BoxView CriarSeparador(int linha)
        {
            var separador = new BoxView
            {
                BackgroundColor = CorEscura,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(separador, linha);
            return separador;
        }

        private ProportionalFrame CriarItem(int linha, string texto, string caminhoComando, IValueConverter converterNodo)
        {
            var quadro = new ProportionalFrame();
            Grid.SetRow(quadro, linha);
            // With source set to this, the path is read from the popup's own properties, not from
            // BindingContext.
            quadro.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao.EstadoInformacao", converter: converterNodo, source: this));
            quadro.CornerRadius = 0;
            quadro.IsClippedToBounds = true;
            // While UILivre is false the frame is disabled, so taps on it are ignored.
            quadro.SetBinding(VisualElement.IsEnabledProperty,
                new Binding("ModeloApresentacao.UILivre", source: this));

            var toque = new TapGestureRecognizer();
            // caminhoComando is a property path, such as ModeloApresentacao.BtnItem1, not a
            // command object.
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(caminhoComando, source: this));
            quadro.GestureRecognizers.Add(toque);

            var rotulo = new ProportionalLabel
            {
                FontFamily = "Roboto",
                FontSize = 28,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = texto,
                TextColor = CorEscura,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(rotulo, 1);
            Grid.SetColumn(rotulo, 1);

            var grade = CriarGradeItem();
            grade.Children.Add(rotulo);
            quadro.Content = grade;

            return quadro;
        }
    }
}
