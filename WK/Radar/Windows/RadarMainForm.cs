namespace WK.Radar.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// The main form of a suite program. A company opens only when the form's PossuiPermissao grants
    /// access to it; closing the company empties the form.
    /// </summary>
    public class RadarMainForm : DataForm
    {
        public RadarMainForm()
        {
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnEmpresaInicializada;
                RadarInstance.FechouEmpresa += OnEmpresaFechada;
                Load += (s, e) => AbreEmpresaArgumento();
            }
        }

        /// <summary>A program started by another with /E:code opens that company before its form loads the rest.</summary>
        private void AbreEmpresaArgumento()
        {
            var codigo = RadarWinApp.GetArgumento("E");
            var empresa = codigo == null ? null : RadarInstance.GetEmpresas().FirstOrDefault(e => e.Codigo.ToString() == codigo);
            if (empresa != null)
                AbreEmpresa(empresa);
        }

        /// <summary>Whether the user may use this program in the open company.</summary>
        public virtual bool PossuiPermissao() => true;

        /// <summary>Whether the user may include and change records in the open company.</summary>
        public virtual bool PodeIncluirRegistros() => true;

        /// <summary>Shows the form's own filter of the records listed (GetFiltroForm's); false where it has none.</summary>
        public virtual bool ExibeFiltro()
        {
            var filtroForm = GetFiltroForm();
            if (filtroForm == null)
                return false;
            filtroForm.ShowDialog(this);
            return true;
        }

        /// <summary>The window of the form's own filter, which applies it; null where it has none.</summary>
        public virtual System.Windows.Forms.Form GetFiltroForm() => null;

        /// <summary>The /R: argument: the record a report asks the program to open.</summary>
        public string ParametroRelatorio => RadarWinApp.GetArgumento("R");

        /// <summary>The /SR: argument ("type|code"), or the /V: one GetParametros writes ("prefix|key"): the record another program asks this one to select.</summary>
        public string ParametroSelecionarRegistro => RadarWinApp.GetArgumento("SR") ?? RadarWinApp.GetArgumento("V");

        /// <summary>How the installation takes part in eSocial.</summary>
        public ImportacaoeSocial ImportacaoeSocial { get; } = new ImportacaoeSocial();

        /// <summary>Lists the eSocial events of the record shown; a form with no events does nothing.</summary>
        public virtual void VisualizaEventoseSocial()
        {
        }

        /// <summary>Opens the company, or tells the user he has no access to it here.</summary>

        /// <summary>Started by another program with its company ("/E:code"), the program opens that company first.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            var codigo = RadarWinApp.GetArgumento("E");
            if (!string.IsNullOrEmpty(codigo) && !RadarInstance.TemEmpresaAberta)
            {
                var empresa = RadarInstance.GetEmpresas().FirstOrDefault(x => x.Codigo.ToString() == codigo);
                if (empresa != null)
                    AbreEmpresa(empresa);
            }
            base.OnLoad(e);
            // The window opens tall enough to show the data control it hosts whole (Mono's toolbar
            // and fonts take more room than the designer gave them).
            foreach (var controle in Controls.OfType<DataUserControl>().Where(c => c.AutoScroll))
                Height += System.Math.Max(0, controle.DisplayRectangle.Height - controle.ClientSize.Height);
            // A data control its host placed (anchored, not docked) lower than Mono's fonts scaled it gets that height.
            Height += Campos(this).OfType<DataUserControl>().Where(c => c.Dock == DockStyle.None && c.Anchor.HasFlag(AnchorStyles.Bottom)).Select(c => c.AlturaEscalada - c.Height).DefaultIfEmpty().Max(d => System.Math.Max(0, d));
            AjustaRotulos(this);
        }

        public bool AbreEmpresa(Empresa empresa)
        {
            if (RadarInstance.AbreEmpresa(empresa, PossuiPermissao))
                return true;
            MessageBox(string.Format("O usuário não tem permissão de acesso a {0} na empresa {1}.", WinApp.Current?.Nome, empresa), MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
            return false;
        }

        private void OnEmpresaInicializada(object sender, EmpresaEventArgs e)
        {
            Text = string.Format("{0} - {1}", WinApp.Current?.Titulo, e.Empresa.Nome);
        }

        private void OnEmpresaFechada(object sender, EmpresaEventArgs e)
        {
            Text = WinApp.Current?.Titulo;
            LimpaCampos();
            foreach (var grid in Controls.OfType<WKGrid>())
                grid.GridControl.Rows.Clear();
        }

        /// <summary>Takes the user's sign-in off the screen as the form closes (the suite shows none here: nothing to hide).</summary>
        public void HideLoginStatus()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnEmpresaInicializada;
                RadarInstance.FechouEmpresa -= OnEmpresaFechada;
            }
            base.Dispose(disposing);
        }
    }
}
