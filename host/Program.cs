// The host's part and no more: starts App on the stand-in platform (no renderer), prints what the current page
// shows as an indented tree, and reads simple lines from standard input:
//   toque <nome ou texto>    tap an element (toque2: double tap); @n: the element numbered n in the last print
//   digite <nome> [texto]    type text into an entry (no text: empty it)
//   fundo                    tap outside the popup on top
//   voltar                   the back button
//   arquivo <caminho>        the file that answers the next file picker (none given: the picker is cancelled)
// It runs in the tablet's culture, pt-BR.
// End of input ends it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("pt-BR");
            var laco = new LacoPrincipal();
            SynchronizationContext.SetSynchronizationContext(laco);
            var app = new App(args.FirstOrDefault(a => !a.StartsWith("--")) ?? "operador", args.Contains("--simulacao"));
            bool encerrado = false;
            app.QuitRequested += (s, e) => encerrado = true;
            // o controlador (stand-in) passa a andar sozinho, como o aparelho ligado
            ((Solribex.Maquina.Controladores.ControladorPulverizador)app.Servicos.GetService(typeof(Solribex.Maquina.Controladores.ControladorPulverizador))).Iniciar();
            Xamarin.Essentials.FilePicker.PlatformPick = Tela.Escolher;
            app.SendStart();
            laco.Esvaziar();
            Console.Write(Tela.Imprimir(app));
            string linha;
            while (!encerrado && (linha = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + linha);
                laco.Esvaziar(); // o tempo que passou enquanto se esperava a linha conta antes dela
                Console.WriteLine(Tela.Executar(app, linha.Trim()));
                laco.Esvaziar();
                if (encerrado) break;
                Console.Write(Tela.Imprimir(app));
            }
            Console.WriteLine(encerrado ? "(aplicativo encerrado)" : "(fim da entrada)");
            return 0;
        }
    }
}
