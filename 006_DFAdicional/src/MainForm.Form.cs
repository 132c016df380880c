/*
 * A form whose grid lists the records of an AdicionalRegistroEditor and whose lower panel edits
 * one record's code and description. The constructor builds the designer controls, creates the
 * editor and then wires the grid, the editor events and the menu commands to it. The editor's
 * MostraRegistros and RecuperaRegistros events move values between records and the bound text
 * boxes through formDataBinder. When a company is initialized, the form returns to inclusion mode,
 * applies the filter and reloads the grid. The OK button validates, reads the fields into the
 * editor, saves, and starts a new inclusion only when the save succeeds.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Filtro.Enums;
using WK.Windows.Forms;

namespace DFAdicional
{
	/// <summary>The company's additionals: a grid, and the code and description of the one edited.</summary>
	public partial class MainForm : DFAdicionalMainForm
	{
		new internal AdicionalRegistroEditor Editor
		{
			// The `as` cast yields null if base.Editor is not an AdicionalRegistroEditor; the
			// constructor assigns one before any other member uses this property.
			get { return base.Editor as AdicionalRegistroEditor; }
		}

		public override WKGrid WKGrid
		{
			get { return wkGrid; }
		}

		public MainForm()
		{
			InitializeComponent();

			// The editor must exist before WKInitializeForm, which attaches events and the grid to it.
			base.Editor = new AdicionalRegistroEditor();

			WKInitializeForm();
		}

		private void WKInitializeForm()
		{
			Editor.StatusBar = radarStatusBar;
			wkGrid.Editor = Editor;
			// The grid shows the editor's own DataSource object, so it reflects the editor's list
			// when it reloads.
			wkGrid.DataSource = Editor.DataSource;

			// These handlers are the only link between editor records and the controls;
			// formDataBinder maps them through the "Codigo" and "Descricao" bind properties set in
			// the designer.
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);

			radarCommandList.Grid = wkGrid;
			// Each menu item runs a command of radarCommandList, which the designer also links to
			// the toolbar and status bar.
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);

			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.ImprimirToolBarButton.Visible = false;
			radarToolBar.SobreToolBarButton.Visible = false;

			// RadarInstance holds this handler through a static event, so Dispose must remove it
			// or the disposed form would still be called.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A new delegate for the same target and method compares equal, so this removes
				// the handler added in WKInitializeForm.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Inclusion mode is set first so the grid reload that follows does not leave a
			// previous company's record in the fields.
			Editor.OnInclusao();
			SetDataSourceFiltro();
			wkGrid.Reload();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			formDataBinder.Mostra(e.Registros);
			// In inclusion mode no grid row should look selected, and focus moves to the first
			// field to start typing.
			if (Editor.EmInclusao)
			{
				wkGrid.Selections.Clear();
				SetFocusInPrimeiroControle();
			}
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			formDataBinder.Recupera(e.Registros);
		}

		public override void AdicionaCamposFiltro()
		{
			filtroHelper.AdicionaCampo(x => (IComparable) x.Codigo)
				.ParaFiltragem(TipoFiltro.Numero)
				.ComDescricao("Código: ")
				.ComControl("adicional_cod")
				.NumericTextBox<ushort>();

			filtroHelper.AdicionaCampo(x => x.Descricao)
				.ParaFiltragem(TipoFiltro.String)
				.ComDescricao("Descrição: ")
				.ComControl("adicional_desc")
				.WKTextBox();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Nothing is read or saved unless all validators pass.
			if (formValidator.IsValid)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					Editor.Recupera();
					// Only a successful save reloads the grid and clears the panel for a new
					// record; on false, the typed values stay for correction.
					if (Editor.Grava())
					{
						wkGrid.Reload();
						Editor.OnInclusao();
					}
				}
				finally
				{
					// Runs even if Recupera or Grava throws, so the wait cursor never sticks.
					Cursor = Cursors.Default;
				}
			}
		}

		private void cancelarButton_Click(object sender, EventArgs e)
		{
			LimpaCampos();
		}
	}
}
