/*
 * Builds in code the visual tree for the Root page's content: a two-column proportional grid that
 * holds a map area and a narrow button column. Every binding takes the page element named
 * "TelaRoot" as its source, so each path starts from that element's ModeloApresentacao property.
 * The map area stacks a full-size shape view, a column of three operation indicators and a silver
 * strip for sections. The button column holds a power button that starts and stops the simulation.
 * Column and row sizes come from star strings that the two helper methods parse.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View
{
    
    public partial class Root : Xamarin.Forms.ContentPage, PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, bool Simulacao), Void>, LifecycleStep<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>, System.IDisposable, PresenterHandle
    {
        /// <summary>
        /// Prefix shared by the seven shape-view bindings; with "Zoom" appended it gives
        /// "ModeloApresentacao.SprayerViewModel.ShapeFromResourceViewModel.Zoom".
        /// </summary>
        private const string CaminhoShape = "ModeloApresentacao.SprayerViewModel.ShapeFromResourceViewModel.";

        private object CriarConteudoTemplate()
        {
            // The bindings below use this element as an explicit source rather than each control's
            // BindingContext, so their paths resolve from TelaRoot.
            var telaRoot = FindByName("TelaRoot");
            Binding Vinculo(string caminho) => new Binding(caminho, source: telaRoot);

            var grade = new ProportionalGrid();
            // Each call gets a fresh scope on the new grid, so the "ShapeFromResource" name
            // registered below cannot clash with the page's names or with an earlier build of this
            // template.
            var escopo = new NameScope();
            NameScope.SetNameScope(grade, escopo);
            // Star widths split the page at a ratio of 0.887 to 0.113: the map takes the left
            // column and the buttons the right.
            DefinirColunas(grade, "0.887*, 0.113*");

            var gradeMapa = new ProportionalGrid();
            Grid.SetColumn(gradeMapa, 0);
            DefinirColunas(gradeMapa, "0.008*, 0.161*, 0.667*, 0.161*, 0.004*");
            // Five rows; the indicator column below spans rows 1 and 2, a combined 0.287 of the
            // height.
            DefinirLinhas(gradeMapa, "0.208*, 0.266*, 0.021*, 0.320*, 0.185*");

            var shapeFromResource = new ShapeFromResourceUI
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            ((INameScope)escopo).RegisterName("ShapeFromResource", shapeFromResource);
            // A default StyleId is set only when none was already assigned.
            if (shapeFromResource.StyleId == null)
                shapeFromResource.StyleId = "ShapeFromResource";
            Grid.SetRow(shapeFromResource, 0);
            // Spanning all five rows and columns puts the map beneath the indicator grid and
            // section strip, which are added later to the same cells and so draw on top of it.
            Grid.SetRowSpan(shapeFromResource, 5);
            Grid.SetColumn(shapeFromResource, 0);
            Grid.SetColumnSpan(shapeFromResource, 5);
            shapeFromResource.SetBinding(ShapeFromResourceUI.DrawGridProperty, Vinculo(CaminhoShape + "DrawGrid"));
            shapeFromResource.SetBinding(ShapeFromResourceUI.ShapesProperty, Vinculo(CaminhoShape + "Shapes"));
            shapeFromResource.SetBinding(ShapeFromResourceUI.VehicleProperty, Vinculo(CaminhoShape + "Vehicle"));
            shapeFromResource.SetBinding(ShapeFromResourceUI.ViewHeightProperty, Vinculo(CaminhoShape + "ViewHeight"));
            shapeFromResource.SetBinding(ShapeFromResourceUI.ViewModeProperty, Vinculo(CaminhoShape + "ViewMode"));
            shapeFromResource.SetBinding(ShapeFromResourceUI.ViewWidthProperty, Vinculo(CaminhoShape + "ViewWidth"));
            shapeFromResource.SetBinding(ShapeFromResourceUI.ZoomProperty, Vinculo(CaminhoShape + "Zoom"));
            gradeMapa.Children.Add(shapeFromResource);

            var gradeIndicadores = new ProportionalGrid();
            Grid.SetRow(gradeIndicadores, 1);
            Grid.SetRowSpan(gradeIndicadores, 2);
            // Column 3 is the 0.161 column on the right of the map area.
            Grid.SetColumn(gradeIndicadores, 3);
            // Three 0.309 rows for indicators at rows 0, 2 and 4, with 0.036 gaps between them.
            DefinirLinhas(gradeIndicadores, "0.309*, 0.036*, 0.309*, 0.036*, 0.309*");

            var indicadorVelocidade = new IndicadorDeOperacao { BackgroundColor = Color.Red };
            Grid.SetRow(indicadorVelocidade, 0);
            indicadorVelocidade.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Velocidade);
            // Only speed follows the view model; flow and pressure below get constant values once
            // and do not change afterwards.
            indicadorVelocidade.SetBinding(IndicadorDeOperacao.ValorProperty, Vinculo("ModeloApresentacao.SprayerViewModel.Velocidade"));
            gradeIndicadores.Children.Add(indicadorVelocidade);

            var indicadorVazao = new IndicadorDeOperacao { BackgroundColor = Color.White };
            Grid.SetRow(indicadorVazao, 2);
            indicadorVazao.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Vazao);
            indicadorVazao.SetValue(IndicadorDeOperacao.ValorProperty, 32.73f);
            gradeIndicadores.Children.Add(indicadorVazao);

            var indicadorPressao = new IndicadorDeOperacao { BackgroundColor = Color.White };
            Grid.SetRow(indicadorPressao, 4);
            indicadorPressao.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Pressao);
            indicadorPressao.SetValue(IndicadorDeOperacao.ValorProperty, 2.58f);
            gradeIndicadores.Children.Add(indicadorPressao);

            gradeMapa.Children.Add(gradeIndicadores);

            var gradeSecoes = new ProportionalGrid();
            Grid.SetRow(gradeSecoes, 4);
            Grid.SetColumn(gradeSecoes, 0);
            Grid.SetColumnSpan(gradeSecoes, 5);
            gradeSecoes.SetValue(VisualElement.BackgroundProperty, new SolidColorBrush(Color.Silver));
            // Seventeen columns: eight 0.109 cells, each bordered on both sides by a 0.019 gap,
            // nine gaps in all.
            DefinirColunas(gradeSecoes, "0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*");
            DefinirLinhas(gradeSecoes, "0.113*, 0.775*, 0.113*");
            gradeMapa.Children.Add(gradeSecoes);

            grade.Children.Add(gradeMapa);

            var gradeBotoes = new ProportionalGrid { BackgroundColor = Color.Default };
            Grid.SetColumn(gradeBotoes, 1);
            DefinirColunas(gradeBotoes, "0.077*, 0.846*, 0.077*");
            // Thirteen rows: six 0.143 slots at rows 1, 3, 5, 7, 9 and 11, separated by thin gaps.
            DefinirLinhas(gradeBotoes, "0.020*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.018*");

            var botaoPower = new BotaoPower();
            // Row 11 is the last of the six slots, which puts the power button at the bottom of
            // the column.
            Grid.SetRow(botaoPower, 11);
            Grid.SetColumn(botaoPower, 1);
            botaoPower.SetBinding(BotaoPower.ComandoProperty, Vinculo("ModeloApresentacao.SprayerViewModel.IniciarPararSimulacao"));
            // Ligado follows Simulando, so the button shows whether a simulation is running after
            // the command toggles it.
            botaoPower.SetBinding(BotaoPower.LigadoProperty, Vinculo("ModeloApresentacao.SprayerViewModel.Simulando"));
            gradeBotoes.Children.Add(botaoPower);

            grade.Children.Add(gradeBotoes);

            return grade;
        }

        private static void DefinirColunas(Grid grade, string definicao)
        {
            // The converter turns a comma-separated list such as "0.887*, 0.113*" into a new
            // collection that replaces all of the grid's columns; DefinirLinhas does the same for
            // rows.
            grade.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao));
        }

        private static void DefinirLinhas(Grid grade, string definicao)
        {
            grade.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao));
        }
    }
}
