/*
 * Page that binds itself to a dose view model and passes the presenter calls (run, finish, finish
 * with error, back button) on to that model. It also lets the user load a shapefile into the
 * ShapeUIDoseTeorica control and zoom or recenter it. The import asks for the .shp file and then
 * the .dbf file, parses the two streams together and centers the result.
 */
using System;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Mathematics.Infrastructure.Shapefile;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, SessaoUsuario, Void>
    {
        public DoseTeorica(DoseTeoricaViewModel viewModel)
        {
            // The view model is set before InitializeComponent, so bindings created while the XAML
            // loads already see it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        public DoseTeoricaViewModel ModeloApresentacao { get; }

        public void Dispose()
        {

        }
        public System.Threading.Tasks.Task<Void> RunAsync(SessaoUsuario input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
        protected override bool OnBackButtonPressed()
        {
            // The view model is told first; the base result still decides whether the back press
            // is handled.
            ModeloApresentacao.TaskBtnVoltar();

            return base.OnBackButtonPressed();
        }


        public System.Threading.Tasks.Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }


        public System.Threading.Tasks.Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }


        private async void ImportarShape(object sender, EventArgs e)
        {
            // Clearing happens before picking, so the old map is gone even if the user cancels a
            // picker.
            ShapeUIDoseTeorica.Clear();

            var resultShape = await FilePicker.PickAsync(new PickOptions { PickerTitle = "Selecione um Arquivo .shp" }).WithSync();
            var resultAttributes = await FilePicker.PickAsync(new PickOptions { PickerTitle = "Selecione um Arquivo .dbf" }).WithSync();

            // A cancelled picker gives null, and if either file is missing nothing loads and the
            // control stays empty.
            if (resultShape != null && resultAttributes != null)
            {
                var streamShape = await resultShape.OpenReadAsync().WithSync();
                var streamAttributes = await resultAttributes.OpenReadAsync().WithSync();

                // The geometry stream and the attribute stream are read together into one map.
                var shapeMap = ShapefileParser.ReadShapeFile(streamShape, streamAttributes);

                ShapeUIDoseTeorica.LoadShapefile(shapeMap);
                // Recentering after loading brings the new map into view.
                ShapeUIDoseTeorica.Centralize();
            }
        }

        private void ZoomIn(object sender, EventArgs e)
        {
            ShapeUIDoseTeorica.ZoomIn();
        }

        private void ZoomOut(object sender, EventArgs e)
        {
            ShapeUIDoseTeorica.ZoomOut();
        }

        private void Centralize(object sender, EventArgs e)
        {
            ShapeUIDoseTeorica.Centralize();
        }
    }
}
