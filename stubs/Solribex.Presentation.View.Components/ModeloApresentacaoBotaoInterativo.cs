// Stand-in for the maker's presentation components: the models of the interactive buttons (plain, two-phase, selectable,
// Power). A model holds what its button shows and runs its command when the button is tapped (Executar); the button is
// active while it is enabled (Habilitado) and its command can execute.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Solribex.Presentation.View.Components
{
    public class ModeloApresentacaoBotaoInterativo : INotifyPropertyChanged
    {
        private ICommand comando;

        public ModeloApresentacaoBotaoInterativo(ICommand comando, string imagemBotao = null, string textoApresentarBotao = null,
                                                 ICommand comandoAtivarBotaoZoom = null, bool botaoHabilitado = true)
        {
            Comando = comando;
            Imagem = imagemBotao;
            Titulo = textoApresentarBotao;
            ComandoAtivarBotaoZoom = comandoAtivarBotaoZoom;
            Habilitado = botaoHabilitado;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>O comando que o toque no botão executa (com <see cref="ParametroComando"/>).</summary>
        public ICommand Comando
        {
            get => comando;
            set
            {
                if (comando != null) comando.CanExecuteChanged -= ComandoCanExecuteChanged;
                comando = value;
                if (comando != null) comando.CanExecuteChanged += ComandoCanExecuteChanged;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Ativo));
            }
        }

        public object ParametroComando { get; set; }

        /// <summary>Comando executado quando o botão ativa o zoom (um toque longo); nulo: não há.</summary>
        public ICommand ComandoAtivarBotaoZoom { get; set; }

        public string Imagem { get; set; }

        public string Titulo { get; set; }

        public bool Habilitado { get; set; }

        /// <summary>O botão aceita o toque: habilitado e com um comando que pode ser executado.</summary>
        public bool Ativo => Habilitado && comando != null && comando.CanExecute(ParametroComando);

        /// <summary>O toque no botão.</summary>
        public virtual void Executar()
        {
            if (Ativo) comando.Execute(ParametroComando);
        }

        private void ComandoCanExecuteChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(Ativo));

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>Botão de duas fases: mostra <see cref="ImagemSelecionado"/> enquanto está selecionado.</summary>
    public class ModeloApresentacaoBotaoInterativoBiFasico : ModeloApresentacaoBotaoInterativo
    {
        public ModeloApresentacaoBotaoInterativoBiFasico(ICommand comando, string imagem = null, bool habilitado = true)
            : base(comando, imagem, null, null, habilitado)
        {
        }

        public string ImagemSelecionado { get; set; }

        public bool Selecionado { get; set; }

        /// <summary>A imagem do estado atual.</summary>
        public string ImagemAtual => Selecionado && ImagemSelecionado != null ? ImagemSelecionado : Imagem;
    }

    /// <summary>Botão que, tocado, fica selecionado (a barra que o contém tira a seleção dos outros).</summary>
    public class ModeloApresentacaoBotaoInterativoSelecionavel : ModeloApresentacaoBotaoInterativoBiFasico
    {
        public ModeloApresentacaoBotaoInterativoSelecionavel(ICommand comando, string imagem = null, bool habilitado = true, bool selecionado = false)
            : base(comando, imagem, habilitado)
        {
            Selecionado = selecionado;
        }

        public override void Executar()
        {
            if (!Ativo) return;
            Selecionado = true;
            base.Executar();
        }
    }

    /// <summary>O botão Power: ligado enquanto <see cref="Selecionado"/>; quem o usa decide, no comando, quando liga e desliga.</summary>
    public class ModeloApresentacaoBotaoPower : ModeloApresentacaoBotaoInterativo, IDisposable
    {
        public ModeloApresentacaoBotaoPower()
            : base(null, null, "Power")
        {
        }

        public bool Selecionado { get; set; }

        /// <summary>Solta o comando (e o libera, se ele for descartável).</summary>
        public void Dispose()
        {
            var atual = Comando;
            Comando = null;
            (atual as IDisposable)?.Dispose();
        }
    }
}
