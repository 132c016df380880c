namespace FPCompVal.Example
{
    using System;
    using System.Windows.Forms;
    using WK.Radar;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// Shows the part's composition of values: the control docked with its editor. Arquivo >
    /// Definir Cálculo opens the dialog that defines a calculation; OK processes the sheet (or the
    /// sheets selected) and, once processed, stores it with the bases shown.
    /// </summary>
    public class MainForm : RadarMainForm
    {
        private MainMenu mainMenu;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoDefinirCalculoMenuItem;
        private MenuItem arquivoSairMenuItem;
        private RadarCommandList radarCommandList;
        private RadarStatusBar radarStatusBar;
        private ComposicaoValoresUserControl composicaoValoresUserControl;

        public MainForm()
        {
            Editor = new ComposicaoValoresRegistroEditor();
            InitializeComponent();
            WKInitializeForm();
        }

        internal ComposicaoValoresRegistroEditor ComposicaoEditor => (ComposicaoValoresRegistroEditor) Editor;

        private void InitializeComponent()
        {
            mainMenu = new MainMenu();
            arquivoMenuItem = new MenuItem("&Arquivo");
            arquivoAbrirEmpresaMenuItem = new MenuItem("&Abrir Empresa...");
            arquivoDefinirCalculoMenuItem = new MenuItem("&Definir Cálculo...");
            arquivoSairMenuItem = new MenuItem("&Sair");
            radarCommandList = new RadarCommandList();
            radarStatusBar = new RadarStatusBar();
            composicaoValoresUserControl = new ComposicaoValoresUserControl();
            SuspendLayout();
            mainMenu.MenuItems.Add(arquivoMenuItem);
            arquivoMenuItem.MenuItems.AddRange(new[] { arquivoAbrirEmpresaMenuItem, arquivoDefinirCalculoMenuItem, arquivoSairMenuItem });
            arquivoDefinirCalculoMenuItem.Click += new EventHandler(arquivoDefinirCalculoMenuItem_Click);
            composicaoValoresUserControl.Dock = DockStyle.Fill;
            composicaoValoresUserControl.Name = "composicaoValoresUserControl";
            composicaoValoresUserControl.OKButton.Click += new EventHandler(okButton_Click);
            composicaoValoresUserControl.CancelarButton.Click += new EventHandler(cancelarButton_Click);
            radarStatusBar.Name = "radarStatusBar";
            ClientSize = new System.Drawing.Size(920, 720);
            Controls.Add(composicaoValoresUserControl);
            Controls.Add(radarStatusBar);
            Menu = mainMenu;
            Name = "MainForm";
            Text = "Composição de Valores";
            ResumeLayout(false);
        }

        private void WKInitializeForm()
        {
            ComposicaoEditor.StatusBar = radarStatusBar;
            composicaoValoresUserControl.Grid.Editor = Editor;
            Editor.MostraRegistros += (s, e) => composicaoValoresUserControl.OnMostraRegistros(e);
            Editor.RecuperaRegistros += (s, e) => composicaoValoresUserControl.OnRecuperaRegistros(e);
            ComposicaoEditor.ParametroProcessado = e => composicaoValoresUserControl.ParametrosComposicaoValores = e.Parametros;
            composicaoValoresUserControl.EditaFolhaFuncionario = e => Editor.EditaRegistros(e.FolhaFuncionario);
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            composicaoValoresUserControl.AtualizaArvore();
            composicaoValoresUserControl.LimpaCamposControl();
            Editor.OnInclusao();
        }

        private void arquivoDefinirCalculoMenuItem_Click(object sender, EventArgs e)
        {
            if (!RadarInstance.TemEmpresaAberta)
                return;
            using (var form = new DefinirPeriodoCalculoForm(composicaoValoresUserControl.CompetenciaSelecionadaTreeview))
            {
                form.CalculoBiz = ComposicaoEditor.CalculoBiz;
                form.ShowDialog(this);
            }
            composicaoValoresUserControl.AtualizaCalculosDefinidos();
        }

        /// <summary>
        /// A sheet is processed first (its totals and bases are shown), then stored with the bases
        /// as they stand; several sheets selected are processed and stored at once.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            var control = composicaoValoresUserControl;
            if (!control.IsValid())
                return;
            if (!control.EmModoSelecaoMultipla)
                Editor.Recupera();
            if (!control.Gravar)
            {
                if (!Editor.Grava(new GravacaoComposicaoTag(control.CalculoEditado, null)) || !control.EmModoSelecaoMultipla)
                    return;
            }
            if (Editor.Grava(control.ParametrosComposicaoValores))
            {
                control.AtualizaGrid();
                Editor.OnInclusao();
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            composicaoValoresUserControl.AtualizaGrid();
            Editor.OnInclusao();
        }
    }
}
