/*
 * Shows the open company and the latest message in a status bar, with an optional "Filtro ativo"
 * panel after them. At run time the constructor subscribes one handler to both the company-opened
 * and company-closed events. That handler rewrites the company panel from the current state and
 * clears the message, and Dispose removes the handler again.
 */
namespace WK.Radar.Windows
{
    using System.Windows.Forms;

    /// <summary>The status bar: the open company, and the last message.</summary>
    public class RadarStatusBar : StatusBar
    {
        /// <summary>
        /// Contents sizing with a 200 minimum keeps the company panel at least that wide, while the
        /// message panel springs to fill what is left.
        /// </summary>
        private readonly StatusBarPanel empresaPanel = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Contents, MinWidth = 200 };
        private readonly StatusBarPanel mensagemPanel = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Spring };

        public RadarStatusBar()
        {
            // Order matters: company first, then message; the filter panel, when shown, is
            // appended after both.
            Panels.AddRange(new[] { empresaPanel, mensagemPanel });
            // Handlers are attached only when DesignModeHelper.Nao holds, so the designer never
            // touches RadarInstance.
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnEmpresa;
                RadarInstance.FechouEmpresa += OnEmpresa;
            }
        }

        private readonly StatusBarPanel filtroPanel = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Contents, Text = "Filtro ativo" };

        /// <summary>Shows a panel telling that the list is filtered.</summary>
        public bool ExibirFiltro
        {
            get { return Panels.Contains(filtroPanel); }
            set
            {
                // The Contains check keeps a second copy of the panel from being added when the
                // property is set to true twice.
                if (value && !Panels.Contains(filtroPanel))
                    Panels.Add(filtroPanel);
                else if (!value)
                    Panels.Remove(filtroPanel);
            }
        }

        public string TextoEmpresa => empresaPanel.Text;

        public string TextoMensagem => mensagemPanel.Text;

        public void Mensagem(string texto)
        {
            mensagemPanel.Text = texto;
        }

        private void OnEmpresa(object sender, EmpresaEventArgs e)
        {
            // Reads the current state rather than the event arguments, so the same handler serves
            // both opening and closing.
            empresaPanel.Text = RadarInstance.TemEmpresaAberta ? RadarInstance.EmpresaAtual.ToString() : "Nenhuma empresa aberta";
            // Clears any message left from the previous company.
            mensagemPanel.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the handlers added in the constructor so the events stop calling this
                // bar once it is disposed.
                RadarInstance.InicializouEmpresa -= OnEmpresa;
                RadarInstance.FechouEmpresa -= OnEmpresa;
            }
            base.Dispose(disposing);
        }
    }
}
