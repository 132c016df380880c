/*
 * Base user control that reacts to a year, competência or root selection by having its Editor
 * reload the matching records and then reloading the Grid. Derived controls supply the label,
 * buttons and grid by overriding the virtual properties, which return null here.
 */
using System.Windows.Forms;

using WK;
using WK.Windows.Forms;

using WK.Radar.Folha;
using WK.Radar.Folha.Objetos;

namespace FPCalcBenef
{
	public class BeneficioUserControlBase : UserControl
	{
		public BeneficioUserControlBase()
		{

		}

		public BeneficioRegistroEditorBase Editor { get; set; }

		public virtual Label AcaoLabel { get { return null; } }
		public virtual Button AcceptButton { get { return null; } }
		public virtual Button CancelButton { get { return null; } }
		public virtual WKGrid Grid { get { return null; } }

		public void OnSelecionouAno(ushort ano)
		{
			this.Cursor = Cursors.WaitCursor;
			Editor.OnInclusao();
			// A year selection covers month 1 through month 12 of the chosen year.
			Editor.AtualizaRegistros(new MesAno(1, ano), new MesAno(12, ano));
			Grid.Reload();
			this.Cursor = Cursors.Default;
		}


		public void OnSelecionouCompetencia(Competencia competencia)
		{
			this.Cursor = Cursors.WaitCursor;
			Editor.OnInclusao();
			Editor.AtualizaRegistros(competencia.ParaMesAno(), competencia.ParaMesAno());
			Grid.Reload();
			this.Cursor = Cursors.Default;
		}


		public void OnSelecionouElementoRaiz()
		{
			Editor.AtualizaRegistros();
			Grid.Reload();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Editor can be left unset, so it is disposed only when present.
				if (Editor != null)
					Editor.Dispose();
			}

			base.Dispose( disposing );
		}


	}
}
