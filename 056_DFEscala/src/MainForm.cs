using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace DFEscala
{
	/// <summary>
	/// The shift rotations of the open company: the list above, the rotation being included or
	/// altered below (code, description, the day its cycle starts and its teams with their cycles of
	/// schedules), and the printed simulation of a rotation over a period.
	/// </summary>
	public class MainForm : RadarMainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem1;
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem2;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem3;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem filtroMenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private System.Windows.Forms.Splitter horzSplitter;
		private System.Windows.Forms.Panel dataPanel;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Windows.Forms.Command imprimirCommand;
		private System.Windows.Forms.Label acaoLabel;
		private System.Windows.Forms.Label codigoLabel;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private System.Windows.Forms.Label descricaoLabel;
		private WK.Windows.Forms.WKTextBox descricaoTextBox;
		private System.Windows.Forms.Label dataInicialLabel;
		private WK.Windows.Forms.DataTextBox dataInicialTextBox;
		private System.Windows.Forms.GroupBox turmasGroupBox;
		private WK.Windows.Forms.WKGrid turmasGrid;
		private WK.Windows.Forms.WKGridColumn turmaGridColumn;
		private WK.Windows.Forms.WKGridColumn horariosGridColumn;
		private System.Windows.Forms.Label turmaLabel;
		private System.Windows.Forms.ComboBox turmaComboBox;
		private System.Windows.Forms.Label horariosLabel;
		private WK.Windows.Forms.WKTextBox horariosTextBox;
		private WK.Windows.Forms.WKButton adicionarButton;
		private WK.Windows.Forms.WKButton alterarButton;
		private WK.Windows.Forms.WKButton removerButton;
		private WK.Windows.Forms.ItensEditor turmaItensEditor;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKButton cancelarButton;
		private FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;

		/// <summary>The teams of the rotation being edited.</summary>
		private List<Escala.TurmaEscala> turmas = new List<Escala.TurmaEscala>();

		/// <summary>Whether the fields made a team, for Adicionar or Alterar to take it.</summary>
		private bool turmaLida;

		public EscalaRegistroEditor EscalaEditor { get { return this.Editor as EscalaRegistroEditor; } }

		public MainForm()
		{
			EscalaRegistroEditor registroEditor = new EscalaRegistroEditor();
			this.Editor = registroEditor;
			InitializeComponent();
			WKInitializeForm();
		}

		private void WKInitializeForm()
		{
			((RadarRegistroEditor) Editor).StatusBar = radarStatusBar;
			wkGrid.Editor = Editor;
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			Editor.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoImprimirMenuItem, imprimirCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(filtroMenuItem, radarCommandList.FiltroCommand);
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
			radarToolBar.SobreToolBarButton.Visible = false;
			radarToolBar.LocalizarToolBarButton.Visible = false;
			turmaComboBox.Items.AddRange(Enum.GetValues(typeof(TipoTurma)).Cast<object>().ToArray());
			turmaItensEditor.TipoDadoEdicao = typeof(Escala.TurmaEscala);
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// The editor has already reloaded its list for the company.
			LimpaCampos();
			wkGrid.Reload();
			SetFocusInPrimeiroControle();
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			LimpaCampos();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			Escala escala = e.Registros[0].Editado as Escala;
			if (escala == null)
				return;
			formDataBinder.Mostra(escala);
			// A new rotation has no code yet: the box stays empty for the user to fill.
			if (escala.CodEscala == 0)
				codigoTextBox.Text = string.Empty;
			turmas = new List<Escala.TurmaEscala>(escala.GetTurmasEscala());
			RecarregaTurmas();
			LimpaTurma();
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			Escala escala = e.Registros[0].Editado as Escala;
			if (escala == null)
				return;
			formDataBinder.Recupera(escala);
			escala.Turmas = new List<Escala.TurmaEscala>(turmas);
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (formValidator.IsValid)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					Editor.Recupera();
					// A rotation the rules refuse stays in the form to be mended.
					if (Editor.Grava())
						LimpaCampos();
				}
				finally
				{
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		public override void LimpaCampos()
		{
			base.LimpaCampos();
			Editor.OnInclusao();
		}

		private void cancelarButton_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void RecarregaTurmas()
		{
			turmasGrid.DataSource = new ArrayList(turmas);
			turmasGrid.Reload();
		}

		private void LimpaTurma()
		{
			turmaItensEditor.OnInclusao();
			turmaComboBox.SelectedIndex = -1;
			horariosTextBox.Text = string.Empty;
		}

		/// <summary>The codes of the team's schedules, a day of its cycle each.</summary>
		private string CodigosHorarios(Escala.TurmaEscala turma)
		{
			return string.Join(", ", turma.Horarios.Select(h => EscalaEditor.HorarioBiz.Le(h.IdHorario)).Select(h => h == null ? "?" : h.Codigo.ToString()));
		}

		/// <summary>Reads the team from the fields; false, with the reason shown, where they don't make one.</summary>
		private bool LeTurma(Escala.TurmaEscala turma)
		{
			if (turmaComboBox.SelectedItem == null)
			{
				MessageBox("A turma deve ser informada.");
				return false;
			}
			turma.TipoTurma = (TipoTurma) turmaComboBox.SelectedItem;
			turma.Horarios.Clear();
			foreach (string texto in horariosTextBox.Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Horario horario = EscalaEditor.HorarioBiz.Existe(Conversao.ParaUshort(texto));
				if (horario == null)
				{
					MessageBox(string.Format("O horário {0} não existe.", texto));
					return false;
				}
				turma.Horarios.Add(new Escala.HorarioEscala { IdHorario = horario.Id });
			}
			return true;
		}

		private void turmaItensEditor_Acao(object source, ItensEditorEventArgs e)
		{
			Escala.TurmaEscala turma = e.ObjetoEmEdicao as Escala.TurmaEscala;
			if (turma == null)
				return;

			switch (e.Acao)
			{
				case TipoAcaoItensEditor.Editando:
					turmaComboBox.SelectedItem = turma.TipoTurma;
					horariosTextBox.Text = CodigosHorarios(turma);
					break;

				case TipoAcaoItensEditor.EditandoFormCarregado:
					turmaLida = LeTurma(turma);
					break;

				case TipoAcaoItensEditor.Incluindo:
					if (turmaLida)
					{
						turmas.Add(turma);
						RecarregaTurmas();
						LimpaTurma();
					}
					break;

				case TipoAcaoItensEditor.Alterando:
					if (turmaLida)
					{
						turmas[e.ItemIndex] = turma;
						RecarregaTurmas();
						LimpaTurma();
					}
					break;

				case TipoAcaoItensEditor.Removendo:
					turmas.Remove(turma);
					RecarregaTurmas();
					LimpaTurma();
					break;
			}
		}

		private void turmasGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			Escala.TurmaEscala turma = (Escala.TurmaEscala) e.DataSource;
			if (e.Column == this.turmaGridColumn)
				e.Style.Text = EnumHelper.GetDescricao(turma.TipoTurma);
			else if (e.Column == this.horariosGridColumn)
				e.Style.Text = CodigosHorarios(turma);
		}

		/// <summary>Asks for a rotation and a period, prints its simulation and opens the file.</summary>
		private void imprimirCommand_CommandExecute(object sender, System.EventArgs e)
		{
			using (RelatorioSimulacaoEscalaForm form = new RelatorioSimulacaoEscalaForm(EscalaEditor.EscalaBiz.Busca()))
			{
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
				string arquivo;
				using (DocumentoSimulacaoEscala documento = new DocumentoSimulacaoEscala(form.Filtro))
				{
					AbreEmpresaResult empresa = new AbreEmpresaResult(RadarInstance.EmpresaAtual, RadarInstance.Modulo);
					arquivo = documento.GeraRelatorio(empresa, DocumentoSimulacaoEscala.TITULO);
				}
				radarStatusBar.Mensagem("Relatório gravado em " + arquivo);
				try
				{
					Process.Start(arquivo);
				}
				catch (Win32Exception)
				{
					MessageBox(string.Format("O relatório foi gravado em {0}, mas não há programa para abri-lo.", arquivo));
				}
			}
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.filtroMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.imprimirCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.horzSplitter = new System.Windows.Forms.Splitter();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.codigoLabel = new System.Windows.Forms.Label();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.descricaoLabel = new System.Windows.Forms.Label();
			this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
			this.dataInicialLabel = new System.Windows.Forms.Label();
			this.dataInicialTextBox = new WK.Windows.Forms.DataTextBox();
			this.turmasGroupBox = new System.Windows.Forms.GroupBox();
			this.turmasGrid = new WK.Windows.Forms.WKGrid();
			this.turmaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.horariosGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.turmaLabel = new System.Windows.Forms.Label();
			this.turmaComboBox = new System.Windows.Forms.ComboBox();
			this.horariosLabel = new System.Windows.Forms.Label();
			this.horariosTextBox = new WK.Windows.Forms.WKTextBox();
			this.adicionarButton = new WK.Windows.Forms.WKButton();
			this.alterarButton = new WK.Windows.Forms.WKButton();
			this.removerButton = new WK.Windows.Forms.WKButton();
			this.turmaItensEditor = new WK.Windows.Forms.ItensEditor();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.cancelarButton = new WK.Windows.Forms.WKButton();
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.turmasGrid)).BeginInit();
			this.turmasGroupBox.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoMenuItem,
			this.editarMenuItem,
			this.exibirMenuItem,
			this.ajudaMenuItem});
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoAbrirEmpresaMenuItem,
			this.arquivoFecharEmpresaMenuItem,
			this.toolStripMenuItem1,
			this.arquivoImprimirMenuItem,
			this.toolStripMenuItem2,
			this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.toolStripMenuItem1.Index = 2;
			this.toolStripMenuItem1.Text = "-";
			this.arquivoImprimirMenuItem.Index = 3;
			this.arquivoImprimirMenuItem.Text = "&Imprimir Simulação de Escala...";
			this.toolStripMenuItem2.Index = 4;
			this.toolStripMenuItem2.Text = "-";
			this.arquivoSairMenuItem.Index = 5;
			this.arquivoSairMenuItem.Text = "&Sair";
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.editarIncluirMenuItem,
			this.editarExcluirMenuItem,
			this.editarLimparMenuItem});
			this.editarMenuItem.Text = "&Editar";
			this.editarIncluirMenuItem.Index = 0;
			this.editarIncluirMenuItem.Text = "&Incluir";
			this.editarExcluirMenuItem.Index = 1;
			this.editarExcluirMenuItem.Text = "&Excluir";
			this.editarLimparMenuItem.Index = 2;
			this.editarLimparMenuItem.Text = "&Limpar";
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.exibirBarraStatusMenuItem,
			this.exibirBarraFerramentasMenuItem,
			this.toolStripMenuItem3,
			this.exibirAtualizarMenuItem,
			this.filtroMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirBarraStatusMenuItem.Index = 0;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.exibirBarraFerramentasMenuItem.Index = 1;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.toolStripMenuItem3.Index = 2;
			this.toolStripMenuItem3.Text = "-";
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			this.filtroMenuItem.Index = 4;
			this.filtroMenuItem.Text = "F&iltro...";
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.ajudaSobreMenuItem});
			this.ajudaMenuItem.Text = "Aj&uda";
			this.ajudaSobreMenuItem.Index = 0;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(760, 27);
			this.radarToolBar.TabIndex = 2;
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
			this.imprimirCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// imprimirCommand
			// 
			this.imprimirCommand.Description = "Imprimir simulação de escala";
			this.imprimirCommand.ToolTipText = "Imprimir simulação de escala";
			this.imprimirCommand.UpdateOnly = false;
			this.imprimirCommand.CommandExecute += new System.EventHandler(this.imprimirCommand_CommandExecute);
			// 
			// radarStatusBar
			// 
			this.radarStatusBar.ExibirFiltro = true;
			this.radarStatusBar.Location = new System.Drawing.Point(0, 618);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(760, 22);
			this.radarStatusBar.TabIndex = 4;
			// 
			// wkGrid
			// 
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.codigoGridColumn,
			this.descricaoGridColumn});
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(0, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(760, 150);
			this.wkGrid.TabIndex = 1;
			this.wkGrid.TabStop = false;
			this.codigoGridColumn.MappingName = "CodEscala";
			this.codigoGridColumn.Text = "Código";
			this.descricaoGridColumn.DefaultWidth = 450;
			this.descricaoGridColumn.MappingName = "Descricao";
			this.descricaoGridColumn.Text = "Descrição";
			// 
			// horzSplitter
			// 
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(0, 177);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(760, 3);
			this.horzSplitter.TabStop = false;
			// 
			// acaoLabel
			// 
			this.acaoLabel.AutoSize = true;
			this.acaoLabel.Location = new System.Drawing.Point(12, 8);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Text = "Inclusão";
			// 
			// codigoLabel, codigoTextBox
			// 
			this.codigoLabel.AutoSize = true;
			this.codigoLabel.Location = new System.Drawing.Point(12, 40);
			this.codigoLabel.Name = "codigoLabel";
			this.codigoLabel.Text = "Código:";
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "CodEscala");
			this.codigoTextBox.Location = new System.Drawing.Point(100, 37);
			this.codigoTextBox.MaxLength = 5;
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Numerico = true;
			this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
			this.codigoTextBox.TabIndex = 1;
			// 
			// descricaoLabel, descricaoTextBox
			// 
			this.descricaoLabel.AutoSize = true;
			this.descricaoLabel.Location = new System.Drawing.Point(12, 68);
			this.descricaoLabel.Name = "descricaoLabel";
			this.descricaoLabel.Text = "Descrição:";
			this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
			this.descricaoTextBox.Location = new System.Drawing.Point(100, 65);
			this.descricaoTextBox.MaxLength = 60;
			this.descricaoTextBox.Name = "descricaoTextBox";
			this.descricaoTextBox.Size = new System.Drawing.Size(648, 20);
			this.descricaoTextBox.TabIndex = 2;
			// 
			// dataInicialLabel, dataInicialTextBox
			// 
			this.dataInicialLabel.AutoSize = true;
			this.dataInicialLabel.Location = new System.Drawing.Point(12, 96);
			this.dataInicialLabel.Name = "dataInicialLabel";
			this.dataInicialLabel.Text = "Início do ciclo:";
			this.formDataBinder.SetBindProperty(this.dataInicialTextBox, "DataInicial");
			this.dataInicialTextBox.Location = new System.Drawing.Point(100, 93);
			this.dataInicialTextBox.Name = "dataInicialTextBox";
			this.dataInicialTextBox.Size = new System.Drawing.Size(80, 20);
			this.dataInicialTextBox.TabIndex = 3;
			this.dataInicialTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.Data;
			// 
			// turmasGroupBox
			// 
			this.turmasGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.turmasGroupBox.Controls.Add(this.turmasGrid);
			this.turmasGroupBox.Controls.Add(this.turmaLabel);
			this.turmasGroupBox.Controls.Add(this.turmaComboBox);
			this.turmasGroupBox.Controls.Add(this.horariosLabel);
			this.turmasGroupBox.Controls.Add(this.horariosTextBox);
			this.turmasGroupBox.Controls.Add(this.adicionarButton);
			this.turmasGroupBox.Controls.Add(this.alterarButton);
			this.turmasGroupBox.Controls.Add(this.removerButton);
			this.turmasGroupBox.Location = new System.Drawing.Point(6, 122);
			this.turmasGroupBox.Name = "turmasGroupBox";
			this.turmasGroupBox.Size = new System.Drawing.Size(748, 268);
			this.turmasGroupBox.TabIndex = 4;
			this.turmasGroupBox.TabStop = false;
			this.turmasGroupBox.Text = "Turmas";
			this.turmasGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.turmasGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.turmaGridColumn,
			this.horariosGridColumn});
			this.turmasGrid.Location = new System.Drawing.Point(6, 19);
			this.turmasGrid.Name = "turmasGrid";
			this.turmasGrid.Size = new System.Drawing.Size(736, 150);
			this.turmasGrid.TabStop = false;
			this.turmasGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.turmasGrid_LoadCellStyle);
			this.turmaGridColumn.DefaultWidth = 120;
			this.turmaGridColumn.Text = "Turma";
			this.horariosGridColumn.DefaultWidth = 450;
			this.horariosGridColumn.Text = "Horários (um por dia do ciclo)";
			this.turmaLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.turmaLabel.AutoSize = true;
			this.turmaLabel.Location = new System.Drawing.Point(6, 182);
			this.turmaLabel.Name = "turmaLabel";
			this.turmaLabel.Text = "Turma:";
			this.turmaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.turmaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.turmaComboBox.FormattingEnabled = true;
			this.turmaComboBox.Location = new System.Drawing.Point(94, 179);
			this.turmaComboBox.Name = "turmaComboBox";
			this.turmaComboBox.Size = new System.Drawing.Size(120, 21);
			this.turmaComboBox.TabIndex = 1;
			this.turmaComboBox.Format += (s, e) => e.Value = EnumHelper.GetDescricao((TipoTurma) e.ListItem);
			this.horariosLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.horariosLabel.AutoSize = true;
			this.horariosLabel.Location = new System.Drawing.Point(6, 210);
			this.horariosLabel.Name = "horariosLabel";
			this.horariosLabel.Text = "Horários:";
			this.horariosTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.horariosTextBox.Location = new System.Drawing.Point(94, 207);
			this.horariosTextBox.Name = "horariosTextBox";
			this.horariosTextBox.Size = new System.Drawing.Size(648, 20);
			this.horariosTextBox.TabIndex = 2;
			this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.adicionarButton.Location = new System.Drawing.Point(505, 237);
			this.adicionarButton.Name = "adicionarButton";
			this.adicionarButton.Size = new System.Drawing.Size(75, 23);
			this.adicionarButton.TabIndex = 3;
			this.adicionarButton.Text = "Adicionar";
			this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.alterarButton.Location = new System.Drawing.Point(586, 237);
			this.alterarButton.Name = "alterarButton";
			this.alterarButton.Size = new System.Drawing.Size(75, 23);
			this.alterarButton.TabIndex = 4;
			this.alterarButton.Text = "Alterar";
			this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.removerButton.Location = new System.Drawing.Point(667, 237);
			this.removerButton.Name = "removerButton";
			this.removerButton.Size = new System.Drawing.Size(75, 23);
			this.removerButton.TabIndex = 5;
			this.removerButton.Text = "Remover";
			// 
			// turmaItensEditor
			// 
			this.turmaItensEditor.Grid = this.turmasGrid;
			this.turmaItensEditor.AdicionarButton = this.adicionarButton;
			this.turmaItensEditor.AlterarButton = this.alterarButton;
			this.turmaItensEditor.RemoverButton = this.removerButton;
			this.turmaItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.turmaItensEditor_Acao);
			// 
			// okButton, cancelarButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(592, 400);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(673, 400);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 6;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.codigoLabel);
			this.dataPanel.Controls.Add(this.codigoTextBox);
			this.dataPanel.Controls.Add(this.descricaoLabel);
			this.dataPanel.Controls.Add(this.descricaoTextBox);
			this.dataPanel.Controls.Add(this.dataInicialLabel);
			this.dataPanel.Controls.Add(this.dataInicialTextBox);
			this.dataPanel.Controls.Add(this.turmasGroupBox);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(0, 180);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(760, 438);
			this.dataPanel.TabIndex = 0;
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
			this.codigoRequiredFieldValidator,
			this.descricaoRequiredFieldValidator});
			this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
			this.codigoRequiredFieldValidator.ErrorMessage = "O código deve ser informado.";
			this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
			this.descricaoRequiredFieldValidator.ErrorMessage = "A descrição deve ser informada.";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 640);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.wkGrid);
			this.Controls.Add(this.radarToolBar);
			this.Controls.Add(this.radarStatusBar);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "MainForm";
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.turmasGrid)).EndInit();
			this.turmasGroupBox.ResumeLayout(false);
			this.turmasGroupBox.PerformLayout();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
