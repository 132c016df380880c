using System;
using WK.Radar.Objetos;

namespace DFAdicional
{
	public class DFAdicionalMainForm : WK.Radar.Windows.RadarDataFormFiltro<Adicional>
	{
		public override Func<Adicional, IComparable> ChaveAlteracaoFiltro
		{
			// Entries in the filtered list are matched by Id.
			get { return (x => x.Id); }
		}

		protected override string TituloFiltro { get { return "Filtro de Adicionais"; } }
	}
}
