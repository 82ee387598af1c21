using System;
using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Adaptador.Infrastructure;
using Solribex.Mathematics.Infrastructure;
using Solribex.Mathematics.Model;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao
{
    public class EnderecoDaEletronicaViewModel : BaseViewModel
    {
        public EnderecoDaEletronicaAplicacao Aplicacao { get; set; }

        public IList<Tuple<CanalViewModel, EstadoSensor>> Canais { get; set; } = new List<Tuple<CanalViewModel, EstadoSensor>>();

        public CanalViewModel CanalSelecionado { get; set; }

        public int EnderecoDaEletronicaID { get; set; } = 2;

        /// <summary>
        /// Estado do botao de aspersão da tela em questão
        /// </summary>
        public System.Drawing.Color EstadoBotaoSensor { get; set; }

        public EnderecoDaEletronicaViewModel()
        {
        }

        public EnderecoDaEletronicaViewModel(EnderecoDaEletronicaAplicacao aplicacao)
        {
            Aplicacao = aplicacao;
            Canais = new List<Tuple<CanalViewModel, EstadoSensor>>()
            {
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 1, Numero = 1 , Estado = new EstadoSensor(0)}, new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 2, Numero = 2 , Estado = new EstadoSensor(0)},  new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 3, Numero = 3 , Estado = new EstadoSensor(0)},  new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 4, Numero = 4 , Estado = new EstadoSensor(0)},  new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 5, Numero = 5 , Estado = new EstadoSensor(0)},  new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 6, Numero = 6 , Estado = new EstadoSensor(0),  }, new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 7, Numero = 7 , Estado = new EstadoSensor(0)}, new EstadoSensor()),
                new Tuple<CanalViewModel, EstadoSensor>(new CanalViewModel { Id = 8, Numero = 8 , Estado = new EstadoSensor(0)}, new EstadoSensor()),
            };
        }

        protected override void OnException(Exception exception) => throw exception;
    }
}
