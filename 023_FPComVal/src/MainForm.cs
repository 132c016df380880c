using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace FPComVal
{
	/// <summary>
	/// The employees whose averages are made up of chosen payroll items: the grid lists them (of
	/// the department chosen, or all); an employee chosen shows his items, which are added and
	/// removed below and saved with OK.
	/// </summary>
	public class MainForm : RadarMainForm
	{
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirAtualizarMenuItem;
		private RadarCommandList radarCommandList;
		private RadarStatusBar radarStatusBar;
		private WKGrid wkGrid;
		private WKGridColumn codigoGridColumn;
		private WKGridColumn nomeGridColumn;
		private Splitter horzSplitter;
		private Panel dataPanel;
		private Label acaoLabel;
		private Label departamentoLabel;
		private DepartamentoTextBox departamentoTextBox;
		private Label departamentoDescricaoLabel;
		private Label funcionarioLabel;
		private FuncionarioTextBox funcionarioTextBox;
		private Label funcionarioDescricaoLabel;
		private GroupBox eventosGroupBox;
		private WKGrid eventosGrid;
		private WKGridColumn codigoEventoGridColumn;
		private WKGridColumn descricaoEventoGridColumn;
		private Label eventoLabel;
		private EventoTextBox eventoTextBox;
		private Label eventoDescricaoLabel;
		private WKButton adicionarButton;
		private WKButton removerButton;
		private ItensEditor eventosItensEditor;
		private WKButton okButton;
		private WKButton cancelarButton;
		private List<ComposicaoValMedia> eventos = new List<ComposicaoValMedia>();
		private bool mostrando;
		private bool incluindoFuncionario;

		public ComposicaoValMediasRegistroEditor ComposicaoEditor { get { return (ComposicaoValMediasRegistroEditor) Editor; } }

		public MainForm()
		{
			Editor = new ComposicaoValMediasRegistroEditor();
			InitializeComponent();
			WKInitializeForm();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			mainMenu = new MainMenu();
			arquivoMenuItem = new MenuItem();
			arquivoAbrirEmpresaMenuItem = new MenuItem();
			arquivoFecharEmpresaMenuItem = new MenuItem();
			arquivoSairMenuItem = new MenuItem();
			editarMenuItem = new MenuItem();
			editarIncluirMenuItem = new MenuItem();
			editarLimparMenuItem = new MenuItem();
			exibirMenuItem = new MenuItem();
			exibirAtualizarMenuItem = new MenuItem();
			radarCommandList = new RadarCommandList();
			radarStatusBar = new RadarStatusBar();
			wkGrid = new WKGrid();
			codigoGridColumn = new WKGridColumn();
			nomeGridColumn = new WKGridColumn();
			horzSplitter = new Splitter();
			dataPanel = new Panel();
			acaoLabel = new Label();
			departamentoLabel = new Label();
			departamentoTextBox = new DepartamentoTextBox();
			departamentoDescricaoLabel = new Label();
			funcionarioLabel = new Label();
			funcionarioTextBox = new FuncionarioTextBox();
			funcionarioDescricaoLabel = new Label();
			eventosGroupBox = new GroupBox();
			eventosGrid = new WKGrid();
			codigoEventoGridColumn = new WKGridColumn();
			descricaoEventoGridColumn = new WKGridColumn();
			eventoLabel = new Label();
			eventoTextBox = new EventoTextBox();
			eventoDescricaoLabel = new Label();
			adicionarButton = new WKButton();
			removerButton = new WKButton();
			eventosItensEditor = new ItensEditor();
			okButton = new WKButton();
			cancelarButton = new WKButton();
			dataPanel.SuspendLayout();
			eventosGroupBox.SuspendLayout();
			SuspendLayout();
			// 
			// mainMenu
			// 
			mainMenu.MenuItems.AddRange(new MenuItem[] { arquivoMenuItem, editarMenuItem, exibirMenuItem });
			arquivoMenuItem.Text = "&Arquivo";
			arquivoMenuItem.MenuItems.AddRange(new MenuItem[] { arquivoAbrirEmpresaMenuItem, arquivoFecharEmpresaMenuItem, arquivoSairMenuItem });
			arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			arquivoSairMenuItem.Text = "&Sair";
			editarMenuItem.Text = "&Editar";
			editarMenuItem.MenuItems.AddRange(new MenuItem[] { editarIncluirMenuItem, editarLimparMenuItem });
			editarIncluirMenuItem.Text = "&Incluir";
			editarLimparMenuItem.Text = "&Limpar";
			exibirMenuItem.Text = "E&xibir";
			exibirMenuItem.MenuItems.AddRange(new MenuItem[] { exibirAtualizarMenuItem });
			exibirAtualizarMenuItem.Text = "&Atualizar";
			// 
			// wkGrid
			// 
			wkGrid.Columns.AddRange(new WKGridColumn[] { codigoGridColumn, nomeGridColumn });
			wkGrid.Dock = DockStyle.Top;
			wkGrid.Name = "wkGrid";
			wkGrid.Size = new Size(700, 220);
			codigoGridColumn.MappingName = "Codigo";
			codigoGridColumn.Text = "Código";
			codigoGridColumn.DefaultWidth = 70;
			nomeGridColumn.MappingName = "Nome";
			nomeGridColumn.Text = "Nome";
			nomeGridColumn.DefaultWidth = 300;
			// 
			// horzSplitter
			// 
			horzSplitter.Dock = DockStyle.Top;
			horzSplitter.Name = "horzSplitter";
			// 
			// dataPanel
			// 
			dataPanel.Controls.AddRange(new Control[] { acaoLabel, departamentoLabel, departamentoTextBox, departamentoDescricaoLabel, funcionarioLabel, funcionarioTextBox, funcionarioDescricaoLabel, eventosGroupBox, okButton, cancelarButton });
			dataPanel.Dock = DockStyle.Fill;
			dataPanel.Name = "dataPanel";
			dataPanel.Size = new Size(700, 358);
			acaoLabel.Location = new Point(12, 8);
			acaoLabel.Size = new Size(120, 16);
			acaoLabel.Name = "acaoLabel";
			departamentoLabel.Location = new Point(12, 36);
			departamentoLabel.Size = new Size(86, 16);
			departamentoLabel.Text = "Departamento:";
			departamentoTextBox.Location = new Point(100, 33);
			departamentoTextBox.Name = "departamentoTextBox";
			departamentoTextBox.Size = new Size(60, 20);
			departamentoTextBox.TextChanged += new EventHandler(departamentoTextBox_TextChanged);
			departamentoDescricaoLabel.Location = new Point(170, 36);
			departamentoDescricaoLabel.Size = new Size(300, 16);
			funcionarioLabel.Location = new Point(12, 62);
			funcionarioLabel.Size = new Size(86, 16);
			funcionarioLabel.Text = "Empregado:";
			funcionarioTextBox.DescricaoLabel = funcionarioDescricaoLabel;
			funcionarioTextBox.ExibirDemitidos = true;
			funcionarioTextBox.Location = new Point(100, 59);
			funcionarioTextBox.Name = "funcionarioTextBox";
			funcionarioTextBox.Size = new Size(60, 20);
			funcionarioTextBox.RegistroChanged += new EventHandler(funcionarioTextBox_RegistroChanged);
			funcionarioDescricaoLabel.Location = new Point(170, 62);
			funcionarioDescricaoLabel.Size = new Size(300, 16);
			// 
			// eventosGroupBox
			// 
			eventosGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			eventosGroupBox.Controls.AddRange(new Control[] { eventosGrid, eventoLabel, eventoTextBox, eventoDescricaoLabel, adicionarButton, removerButton });
			eventosGroupBox.Location = new Point(12, 88);
			eventosGroupBox.Size = new Size(676, 230);
			eventosGroupBox.Text = "Rubricas";
			eventosGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			eventosGrid.Columns.AddRange(new WKGridColumn[] { codigoEventoGridColumn, descricaoEventoGridColumn });
			eventosGrid.Location = new Point(8, 18);
			eventosGrid.Name = "eventosGrid";
			eventosGrid.Size = new Size(660, 150);
			eventosGrid.LoadCellStyle += new LoadCellStyleEventHandler(eventosGrid_LoadCellStyle);
			codigoEventoGridColumn.Text = "Código";
			codigoEventoGridColumn.DefaultWidth = 70;
			descricaoEventoGridColumn.Text = "Descrição";
			descricaoEventoGridColumn.DefaultWidth = 300;
			eventoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			eventoLabel.Location = new Point(8, 182);
			eventoLabel.Size = new Size(50, 16);
			eventoLabel.Text = "Rubrica:";
			eventoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			eventoTextBox.DescricaoLabel = eventoDescricaoLabel;
			eventoTextBox.Location = new Point(64, 179);
			eventoTextBox.Name = "eventoTextBox";
			eventoTextBox.Size = new Size(60, 20);
			eventoDescricaoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			eventoDescricaoLabel.Location = new Point(130, 182);
			eventoDescricaoLabel.Size = new Size(300, 16);
			adicionarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			adicionarButton.Location = new Point(512, 198);
			adicionarButton.Name = "adicionarButton";
			adicionarButton.Size = new Size(75, 23);
			adicionarButton.Text = "&Adicionar";
			removerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			removerButton.Location = new Point(593, 198);
			removerButton.Name = "removerButton";
			removerButton.Size = new Size(75, 23);
			removerButton.Text = "&Remover";
			// 
			// eventosItensEditor
			// 
			eventosItensEditor.AdicionarButton = adicionarButton;
			eventosItensEditor.RemoverButton = removerButton;
			eventosItensEditor.Grid = eventosGrid;
			eventosItensEditor.TipoDadoEdicao = typeof(ComposicaoValMedia);
			eventosItensEditor.Acao += new ItensEditorEventHandler(eventosItensEditor_Acao);
			// 
			// okButton, cancelarButton
			// 
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Location = new Point(532, 326);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 23);
			okButton.Text = "OK";
			okButton.Click += new EventHandler(okButton_Click);
			cancelarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelarButton.Location = new Point(613, 326);
			cancelarButton.Name = "cancelarButton";
			cancelarButton.Size = new Size(75, 23);
			cancelarButton.Text = "Cancelar";
			cancelarButton.Click += new EventHandler(cancelarButton_Click);
			// 
			// MainForm
			// 
			ClientSize = new Size(700, 603);
			Controls.Add(dataPanel);
			Controls.Add(horzSplitter);
			Controls.Add(wkGrid);
			Controls.Add(radarStatusBar);
			DataControlsParent = dataPanel;
			Menu = mainMenu;
			Name = "MainForm";
			Text = "Composição de Valores";
			eventosGroupBox.ResumeLayout(false);
			dataPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void WKInitializeForm()
		{
			ComposicaoEditor.StatusBar = radarStatusBar;
			wkGrid.Editor = Editor;
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// The editor has listed every employee with items by now (its own handler runs first).
			departamentoTextBox.Text = string.Empty;
			wkGrid.Reload();
			LimpaCampos();
		}

		public override void LimpaCampos()
		{
			Editor.OnInclusao();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			var registro = (ComposicaoValMediasRegistro) e.Registros[0].Editado;
			// The box keeps the employee being typed (a new one shows an empty record).
			if (!incluindoFuncionario && funcionarioTextBox.IdFuncionario != registro.Id)
			{
				mostrando = true;
				try
				{
					funcionarioTextBox.IdFuncionario = registro.Id;
				}
				finally
				{
					mostrando = false;
				}
			}
			eventos = new List<ComposicaoValMedia>(registro.ComposicaoValMedias);
			eventoTextBox.IdEvento = 0;
			AtualizaEventos();
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			var registro = (ComposicaoValMediasRegistro) e.Registros[0].Editado;
			if (funcionarioTextBox.FuncionarioSimplificadoSelecionado != null)
				registro.CarregaFuncionario(funcionarioTextBox.FuncionarioSimplificadoSelecionado);
			registro.ComposicaoValMedias = new List<ComposicaoValMedia>(eventos);
		}

		private void AtualizaEventos()
		{
			eventosGrid.DataSource = eventos.ToArray();
			eventosGrid.Reload();
			eventosItensEditor.OnInclusao();
		}

		private void departamentoTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!RadarInstance.TemEmpresaAberta)
				return;
			var departamento = departamentoTextBox.IdDepartamento == 0 ? null : new DepartamentoBiz(RadarInstance.EmpresaAtual).Le(departamentoTextBox.IdDepartamento);
			departamentoDescricaoLabel.Text = departamento?.Descricao ?? string.Empty;
			if (departamentoTextBox.IdDepartamento != 0 && departamento == null)
				return;
			ComposicaoEditor.AtualizaListaFuncionarios(departamento);
			wkGrid.Reload();
			Editor.OnInclusao();
		}

		/// <summary>The employee's row is edited; one not listed is edited as a new record (an inclusion).</summary>
		private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
		{
			if (mostrando || funcionarioTextBox.IdFuncionario == 0)
				return;
			var registro = ComposicaoEditor.EditaFuncionario(funcionarioTextBox.IdFuncionario);
			if (registro != null)
			{
				Editor.EditaRegistros(new object[] { registro }, true);
				return;
			}
			// The new record (Id 0 until OK) is filled by CarregaFuncionario when it is read back.
			incluindoFuncionario = true;
			try
			{
				Editor.OnInclusao();
			}
			finally
			{
				incluindoFuncionario = false;
			}
		}

		private void eventosItensEditor_Acao(object source, ItensEditorEventArgs e)
		{
			var item = (ComposicaoValMedia) e.ObjetoEmEdicao;
			switch (e.Acao)
			{
				case TipoAcaoItensEditor.Editando:
					eventoTextBox.IdEvento = item.Id;
					break;
				case TipoAcaoItensEditor.EditandoFormCarregado:
					item.Id = eventoTextBox.IdEvento;
					break;
				case TipoAcaoItensEditor.Incluindo:
					if (item.Id == 0 || eventos.Any(x => x.Id == item.Id))
						return;
					eventos.Add(item);
					eventoTextBox.IdEvento = 0;
					AtualizaEventos();
					break;
				case TipoAcaoItensEditor.Removendo:
					eventos.Remove(item);
					eventoTextBox.IdEvento = 0;
					AtualizaEventos();
					break;
			}
		}

		private void eventosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			var item = e.DataSource as ComposicaoValMedia;
			var evento = item == null ? null : ComposicaoEditor.EventoBiz.Le(item.Id);
			if (evento == null)
				return;
			if (e.Column == codigoEventoGridColumn)
				e.Style.Text = evento.Codigo.ToString();
			else if (e.Column == descricaoEventoGridColumn)
				e.Style.Text = evento.Descricao;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				Editor.Recupera();
				if (Editor.Grava())
				{
					wkGrid.Reload();
					Editor.OnInclusao();
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void cancelarButton_Click(object sender, EventArgs e)
		{
			Editor.OnInclusao();
		}
	}
}
