using System;
using System.Drawing;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace FPReaSal
{
	public class MainForm : RadarMainForm
	{
		private System.ComponentModel.IContainer components;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparatorMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.Panel departamentoPanel;
		private System.Windows.Forms.Label departamentoLabel;
		private System.Windows.Forms.Label departamentoDescricaoLabel;
		private WK.Radar.Windows.DepartamentoTextBoxSelecaoMultipla departamentoTextBox;
		private ReajusteSalarialUserControl controleAtual = null;

		public MainForm()
		{
			InitializeComponent();
			// The editor first: its own handler of InicializouEmpresa points its Biz at the company before
			// OnInicializouEmpresa lists the employees (a Biz made before, when the departments box was left, has none).
			InicializaEditor(new IndividualUserControl());
			WKInitializeForm();
		}

		private void WKInitializeForm()
		{
			radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(this.arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(this.exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(this.editarLimparMenuItem, radarCommandList.LimparCommand);
			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.SobreToolBarButton.Visible = false;
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
		}

		/// <summary>
		/// Installs the control: its editor, buttons and action label become the form's, and its data panel the
		/// parent of the fields the form clears.
		/// </summary>
		public void InicializaEditor(ReajusteSalarialUserControl control)
		{
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
			Controls.SetChildIndex(control, 0);

			AcceptButton = control.AcceptButton;
			CancelButton = control.CancelButton;
			Editor = control.Editor;

			radarCommandList.SetCommand(control.AcaoLabel, radarCommandList.AlteracaoConsultaCommand);
			((RadarRegistroEditor)Editor).StatusBar = radarStatusBar;
			radarCommandList.Grid = control.Grid;

			controleAtual = control;
			if (controleAtual.DataParentControl == null)
			{
				throw new InvalidOperationException();
			}
			DataControlsParent = controleAtual.DataParentControl;
		}

		private IndividualRegistroEditor IndividualEditor { get { return (IndividualRegistroEditor)Editor; } }

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			departamentoTextBox.Text = string.Empty;
			IndividualEditor.BuscaTodos();
			AtualizaGrid();
		}

		/// <summary>The employees of the departments picked; all where none is.</summary>
		private void departamentoTextBox_Validated(object sender, EventArgs e)
		{
			Departamento[] deptos = departamentoTextBox.ItensSelecionados;
			if (deptos.Length == 0)
				IndividualEditor.BuscaTodos();
			else
				IndividualEditor.BuscaFuncionariosDepartamento(deptos);
			AtualizaGrid();
		}

		private void AtualizaGrid()
		{
			Editor.OnInclusao();
			controleAtual.Grid.Reload();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Código gerado pelo Designer
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparatorMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.departamentoPanel = new System.Windows.Forms.Panel();
			this.departamentoLabel = new System.Windows.Forms.Label();
			this.departamentoDescricaoLabel = new System.Windows.Forms.Label();
			this.departamentoTextBox = new WK.Radar.Windows.DepartamentoTextBoxSelecaoMultipla();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.departamentoPanel.SuspendLayout();
			this.SuspendLayout();
			// radarToolBar
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			// radarCommandList
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// radarStatusBar
			this.radarStatusBar.Name = "radarStatusBar";
			// mainMenu
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.arquivoMenuItem, this.editarMenuItem, this.exibirMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.arquivoAbrirEmpresaMenuItem, this.arquivoFecharEmpresaMenuItem, this.arquivoSeparatorMenuItem, this.arquivoSairMenuItem});
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.arquivoSeparatorMenuItem.Text = "-";
			this.arquivoSairMenuItem.Text = "Sai&r";
			this.editarMenuItem.Text = "&Editar";
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.editarLimparMenuItem });
			this.editarLimparMenuItem.Text = "&Limpar";
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.exibirAtualizarMenuItem });
			this.exibirAtualizarMenuItem.Text = "A&tualizar";
			// departamentoPanel
			this.departamentoPanel.Controls.Add(this.departamentoLabel);
			this.departamentoPanel.Controls.Add(this.departamentoTextBox);
			this.departamentoPanel.Controls.Add(this.departamentoDescricaoLabel);
			this.departamentoPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.departamentoPanel.Name = "departamentoPanel";
			this.departamentoPanel.Size = new System.Drawing.Size(780, 30);
			this.departamentoLabel.Location = new System.Drawing.Point(8, 8);
			this.departamentoLabel.Size = new System.Drawing.Size(90, 16);
			this.departamentoLabel.Text = "Departamentos:";
			this.departamentoTextBox.Location = new System.Drawing.Point(100, 5);
			this.departamentoTextBox.Name = "departamentoTextBox";
			this.departamentoTextBox.Size = new System.Drawing.Size(120, 20);
			this.departamentoTextBox.DescricaoLabel = this.departamentoDescricaoLabel;
			this.departamentoTextBox.TemBotaoF4 = true;
			this.departamentoTextBox.ZeroComoTodos = true;
			this.departamentoTextBox.Validated += new System.EventHandler(this.departamentoTextBox_Validated);
			this.departamentoDescricaoLabel.Location = new System.Drawing.Point(230, 8);
			this.departamentoDescricaoLabel.Size = new System.Drawing.Size(300, 16);
			// MainForm
			this.ClientSize = new System.Drawing.Size(782, 536);
			this.Controls.Add(this.departamentoPanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.departamentoPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
