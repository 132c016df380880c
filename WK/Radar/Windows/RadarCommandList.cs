namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WK.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// The commands of a main form (open and close the company, include, delete, refresh, ...) and
    /// which menu item, button or label runs each one. Commands that need a company are enabled only
    /// while one is open; Incluir also needs the form's permission to include, Excluir a shown record.
    /// </summary>
    [ProvideProperty("Command", typeof(Component))]
    public class RadarCommandList : Component, IExtenderProvider, ISupportInitialize
    {
        private readonly Dictionary<Component, Command> comandos = new Dictionary<Component, Command>();
        private readonly List<Command> precisamEmpresa = new List<Command>();

        /// <summary>A command's update handler that enables it only while a company is open.</summary>
        public static void TemEmpresaAbertaCommandUpdate(object sender, CommandUpdateEventArgs e) => e.Enabled = RadarInstance.TemEmpresaAberta;
        private Control acaoLabel;
        private WKGrid grid;
        private RegistroEditor editorLigado;
        private RegistroEditor editorForm;

        public RadarCommandList()
        {
            AbreEmpresaCommand = Cria("Abrir empresa", false, (s, e) => AbreEmpresa());
            FechaEmpresaCommand = Cria("Fechar empresa", true, (s, e) => RadarInstance.FechaEmpresa());
            SairCommand = Cria("Sair", false, (s, e) => Form?.Close());
            AtualizarCommand = Cria("Atualizar", true, (s, e) => WinApp.Current?.Atualiza());
            AlteracaoConsultaCommand = Cria("Inclusão ou alteração", true, (s, e) => { });
            IncluirCommand = Cria("Incluir", true, (s, e) => Inclui());
            ExcluirCommand = Cria("Excluir", true, (s, e) => Form?.Editor?.Exclui());
            ExibirBarraStatusCommand = Cria("Barra de status", false, (s, e) => Alterna(StatusBar));
            ExibirBarraFerramentasCommand = Cria("Barra de ferramentas", false, (s, e) => Alterna(ToolBar));
            LimparCommand = Cria("Limpar", true, (s, e) => Form?.LimpaCampos());
            SobreCommand = Cria("Sobre", false, (s, e) => Form?.MessageBox(WinApp.Current?.Nome + "\n" + WinApp.Current?.Titulo));
            AjudaDoRadarCommand = Cria("Ajuda", false, (s, e) => { });
            ConteudoEIndiceCommand = Cria("Conteúdo e índice", false, (s, e) => { });
            EmptyCommand = Cria(string.Empty, false, (s, e) => { });
            FiltroCommand = Cria("Filtro", true, (s, e) =>
            {
                // A form with its own filter shows it; any other gets the text filter over its grid.
                if (Form?.ExibeFiltro() != true)
                    Filtra();
            });
            ImprimirCommand = Cria("Imprimir", true, (s, e) => Imprime());
            LocalizarCommand = Cria("Localizar", true, (s, e) => Filtra());
            VisualizarEventosCommand = Cria("Eventos eSocial", true, (s, e) => Form?.VisualizaEventoseSocial());
            IntegrarGedBuscarDocCommand = Cria("Filtro documentos digitais", true, (s, e) => ZALBETIAConxNet.CGDIntegracaoNet.BuscarDocumentos());
            IntegrarGedVincularDocCommand = Cria("Vincular documentos digitais", true, (s, e) => ZALBETIAConxNet.CGDIntegracaoNet.VincularDocumentos());
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnEmpresa;
                RadarInstance.FechouEmpresa += OnEmpresa;
                Application.Idle += OnIdle;
                AtualizaComandos();
            }
        }

        public RadarCommandList(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Command AbreEmpresaCommand { get; }
        public Command FechaEmpresaCommand { get; }
        public Command SairCommand { get; }
        public Command AtualizarCommand { get; }
        public Command AlteracaoConsultaCommand { get; }
        public Command IncluirCommand { get; }
        public Command ExcluirCommand { get; }
        public Command ExibirBarraStatusCommand { get; }
        public Command ExibirBarraFerramentasCommand { get; }
        public Command LimparCommand { get; }
        public Command SobreCommand { get; }
        public Command AjudaDoRadarCommand { get; }
        public Command ConteudoEIndiceCommand { get; }
        public Command EmptyCommand { get; }
        public Command FiltroCommand { get; }

        /// <summary>Looks for a text in the grid's rows (the text filter).</summary>
        public Command LocalizarCommand { get; }
        public Command ImprimirCommand { get; }
        public Command VisualizarEventosCommand { get; }

        /// <summary>Hands the shown record to the document module, to search or to link its digital documents.</summary>
        public Command IntegrarGedBuscarDocCommand { get; }

        public Command IntegrarGedVincularDocCommand { get; }

        /// <summary>The form's own commands; they need an open company too.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CommandCollection Commands { get; } = new CommandCollection();

        public RadarStatusBar StatusBar { get; set; }

        private RadarToolBar toolBar;

        /// <summary>The form's toolbar, whose buttons run this list's commands (014 hands the toolbar only this way).</summary>
        public RadarToolBar ToolBar
        {
            get => toolBar;
            set
            {
                toolBar = value;
                if (value != null && value.RadarCommandList == null)
                    value.RadarCommandList = this;
            }
        }

        public WKGrid Grid
        {
            get { return grid; }
            set
            {
                grid = value;
                LigaEditor();
            }
        }

        /// <summary>The commands follow the records the grid's editor shows; an editor given to the grid later is joined at the next update.</summary>
        private void LigaEditor()
        {
            if (grid?.Editor == null || grid.Editor == editorLigado)
                return;
            editorLigado = grid.Editor;
            editorLigado.MostraRegistros += (s, e) => AtualizaComandos();
        }

        private RadarMainForm Form => (((Control) Grid ?? ToolBar ?? (Control) StatusBar)?.FindForm() ?? FormDosComandos()) as RadarMainForm;

        /// <summary>The form of a menu item or control bound to a command, for a list given no grid, toolbar or status bar (054's and 059's examples).</summary>
        private Form FormDosComandos() => comandos.Keys.Select(c => c is MenuItem item ? item.GetMainMenu()?.GetForm() : (c as Control)?.FindForm()).FirstOrDefault(f => f != null);

        private Command Cria(string descricao, bool precisaEmpresa, EventHandler executa)
        {
            var command = new Command { Description = descricao, ToolTipText = descricao };
            command.CommandExecute += executa;
            if (precisaEmpresa)
                precisamEmpresa.Add(command);
            return command;
        }

        private void AbreEmpresa()
        {
            var form = Form;
            using (var dialogo = new AbrirEmpresaForm())
                if (dialogo.ShowDialog(form) == DialogResult.OK && dialogo.Empresa != null)
                {
                    if (form != null)
                        form.AbreEmpresa(dialogo.Empresa);
                    else
                        RadarInstance.AbreEmpresa(dialogo.Empresa);
                }
        }

        /// <summary>
        /// Empties the form and puts its editor on a new record (its own inclusion handlers run), unless
        /// the form's LimpaCampos already did; the grid's row is no longer selected.
        /// </summary>
        private void Inclui()
        {
            var form = Form;
            if (form == null)
                return;
            Grid?.ClearSelection();
            var mostrados = form.Editor?.Selecionados;
            form.LimpaCampos();
            if (form.Editor != null && form.Editor.Selecionados == mostrados)
                form.Editor.OnInclusao();
        }

        /// <summary>Asks for a text and keeps listed only the records whose row shows it, through the editor.</summary>
        private void Filtra()
        {
            var editor = Grid?.Editor;
            if (editor == null)
                return;
            using (var dialogo = new FiltroTextoForm())
                if (dialogo.ShowDialog(Form) == DialogResult.OK)
                {
                    var lista = new ArrayList();
                    foreach (DataGridViewRow row in Grid.GridControl.Rows)
                        if (row.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).IndexOf(dialogo.Texto, StringComparison.CurrentCultureIgnoreCase) >= 0))
                            lista.Add(row.Tag);
                    editor.SetDataSourceFiltrado(lista);
                    Grid.Reload();
                }
        }

        /// <summary>Previews the rows and columns the form's grid shows, under the window's title, to print them.</summary>
        private void Imprime()
        {
            var grid = Grid ?? GridDoForm(Form);
            if (grid != null)
                ImpressaoGrid.Visualiza(Form, Form?.Text, grid.GridControl);
        }

        private static WKGrid GridDoForm(Control control) => control?.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c as WKGrid ?? GridDoForm(c)).FirstOrDefault(g => g != null);

        private static void Alterna(Control control)
        {
            if (control != null)
                control.Visible = !control.Visible;
        }

        public bool CanExtend(object extendee) => extendee is MenuItem || extendee is Control;

        public Command GetCommand(Component component) => comandos.TryGetValue(component, out var c) ? c : null;

        public void SetCommand(Component component, Command command)
        {
            if (component == null || command == null || GetCommand(component) == command)
                return;
            comandos[component] = command;
            if (component is MenuItem menuItem)
            {
                menuItem.Click += (s, e) => command.Execute();
                menuItem.Enabled = command.Enabled;
                command.EnabledChanged += (s, e) => menuItem.Enabled = command.Enabled;
                command.CheckedChanged += (s, e) => menuItem.Checked = command.Checked;
            }
            else if (component is ToolBarButton button)
            {
                // The toolbar runs the command in the button's Tag.
                button.Tag = command;
                button.ToolTipText = command.ToolTipText;
                button.Enabled = command.Enabled;
                command.EnabledChanged += (s, e) => button.Enabled = command.Enabled;
                command.CheckedChanged += (s, e) => button.Pushed = command.Checked;
            }
            else if (component is Control control)
            {
                if (command == AlteracaoConsultaCommand)
                    acaoLabel = control;
                else
                {
                    control.Click += (s, e) => command.Execute();
                    control.Enabled = command.Enabled;
                    command.EnabledChanged += (s, e) => control.Enabled = command.Enabled;
                }
            }
        }

        /// <summary>Puts the menu items of the grid's column list under the commands' rule.</summary>
        public void SetCommandsGrid(Menu.MenuItemCollection items)
        {
            foreach (MenuItem item in items)
                item.Enabled = RadarInstance.TemEmpresaAberta;
        }

        /// <summary>Enables the commands; the form's own rules run too, except while the form is being made (EndInit: its editor is not set yet).</summary>
        public void AtualizaComandos(bool regrasDoForm = true)
        {
            LigaEditor();
            bool aberta = RadarInstance.TemEmpresaAberta;
            foreach (var command in precisamEmpresa)
                command.Enabled = aberta;
            var editor = Grid?.Editor ?? EditorForm();
            AtualizaRegras(regrasDoForm);
            var form = Form;
            IncluirCommand.Enabled = aberta && (form == null || form.PodeIncluirRegistros());
            ExcluirCommand.Enabled = aberta && editor != null && !editor.EmInclusao;
            if (acaoLabel != null && editor != null)
                acaoLabel.Text = editor.EmInclusao ? "Inclusão" : "Alteração";
        }

        /// <summary>
        /// Enables the form's commands and runs their rules (CommandUpdate), and those of the standard
        /// commands that have one, setting each command once; run again whenever the program is idle,
        /// so that the commands follow the form's state (a view switched, a row selected).
        /// </summary>
        private void AtualizaRegras(bool regrasDoForm = true)
        {
            bool aberta = RadarInstance.TemEmpresaAberta;
            var editor = Grid?.Editor ?? EditorForm();
            // The form's own rule runs once it shows a record (its handlers read the one shown).
            bool regras = regrasDoForm && (Form?.Editor == null || Form.Editor.RegistroAtual != null);
            foreach (var command in Commands)
            {
                bool enabled = aberta && (!command.UpdateOnly || (editor != null && !editor.EmInclusao));
                if (!regras || !command.Atualiza(enabled))
                    command.Enabled = enabled;
            }
            if (regras)
                foreach (var command in precisamEmpresa)
                    command.Atualiza(aberta);
        }

        private void OnIdle(object sender, EventArgs e) => AtualizaRegras();

        /// <summary>The editor of a form with no grid of records; the commands follow the records it shows.</summary>
        private RegistroEditor EditorForm()
        {
            var editor = Form?.Editor;
            if (editor != null && editor != editorForm)
            {
                editorForm = editor;
                editor.MostraRegistros += (s, e) => AtualizaComandos();
            }
            return editor;
        }

        private void OnEmpresa(object sender, EmpresaEventArgs e) => AtualizaComandos();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (DesignModeHelper.Nao)
                AtualizaComandos(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnEmpresa;
                RadarInstance.FechouEmpresa -= OnEmpresa;
                Application.Idle -= OnIdle;
            }
            base.Dispose(disposing);
        }
    }
}
