/*
 * Plain data row for the scale simulation report, with settable properties and one derived hours
 * value.
 */
using System;

using WK;

namespace DFEscala
{
    public class ItemSimulacaoEscala
    {
		#region Membros de Dados
        private DateTime dataSimulada = DateTime.MinValue;
        private string diaSemana = string.Empty;
        /// <summary>
        /// Codigo starts at 0 and descricao at null, unlike the initialized fields above.
        /// </summary>
        private UInt16 codigo;
        private string descricao;
		private Hora hora = Hora.Zero;
        private string horario = string.Empty;
        #endregion

        #region Construtores Publicos

        public ItemSimulacaoEscala()
		{
        }
        #endregion

        #region Propriedades Publicas

        /// <summary>
        /// The report columns are bound to DataSimulada and DiaSemana by property name, so renaming
        /// either breaks those columns.
        /// </summary>
        public DateTime DataSimulada
        {
            get { return dataSimulada; }
            set { dataSimulada = value; }
        }

        public string DiaSemana
        {
            get { return diaSemana; }
            set { diaSemana = value; }
        }

		public UInt16 Codigo
		{
            get { return this.codigo; }
            set { this.codigo = value; }
		}

        public string Descricao
        {
            get { return this.descricao; }
            set { this.descricao = value; }
        }

		public Hora Horas
		{
            get { return this.hora; }
            set { this.hora = value; }
		}
		
		/// <summary>
		/// Derived from Horas through TotalHoras and read-only, so it follows whatever Hora value
		/// was last assigned.
		/// </summary>
		public Double HorasValor
		{
            get { return this.hora.TotalHoras; }
		}

		public string Horario
		{
			get { return this.horario; }
			set { this.horario = value; }
		}
        #endregion
    }
}
