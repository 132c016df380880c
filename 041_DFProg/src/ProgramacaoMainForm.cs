/*
 * Sets up the filter form for Programacao records, giving it a title and using each record's Id as
 * the change key.
 */
using System;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace DFProg
{
	public class ProgramacaoMainForm : RadarDataFormFiltro<Programacao>
	{
		protected override string TituloFiltro
		{
			get { return "Filtro de Programações"; }
		}

		public override Func<Programacao, IComparable> ChaveAlteracaoFiltro
		{
			get { return x => x.Id; }
		}
	}
}
