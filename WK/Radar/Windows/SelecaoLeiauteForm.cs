namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Relatorio.Leiaute;
    using WK.Windows.Forms;

    /// <summary>
    /// Chooses the layout a report prints with: the layouts stored for the report's function code
    /// (AdicionaTipoLeiaute), or, for a Wkrel report, the model the designer named (ModeloRelatorio).
    /// </summary>
    public class SelecaoLeiauteForm : BaseForm
    {
        private readonly ListBox leiautesListBox = new ListBox { Dock = DockStyle.Fill, Name = "leiautesListBox" };
        private readonly Button okButton = new Button { Text = "OK", Name = "okButton" };
        private bool wkrel;

        public SelecaoLeiauteForm()
        {
            Text = "Seleção de Leiaute";
            Size = new System.Drawing.Size(360, 300);
            StartPosition = FormStartPosition.CenterParent;
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var cancelarButton = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Name = "cancelarButton" };
            okButton.Click += (s, e) => Confirma();
            botoes.Controls.Add(cancelarButton);
            botoes.Controls.Add(okButton);
            Controls.Add(leiautesListBox);
            Controls.Add(botoes);
            AcceptButton = okButton;
            CancelButton = cancelarButton;
        }

        /// <summary>The report's function code, whose stored layouts are listed.</summary>
        protected string Funcao { get; set; }

        public bool MemorizarFiltro { get; set; }

        /// <summary>The Wkrel model the report prints with.</summary>
        public string ModeloRelatorio { get; set; }

        /// <summary>The report's title.</summary>
        public string Relatorio { get; set; }

        public List<LeiauteRelatorio> Selecionados { get; } = new List<LeiauteRelatorio>();

        /// <summary>Lists the layouts stored for the report.</summary>
        public void AdicionaTipoLeiaute()
        {
            leiautesListBox.Items.Clear();
            foreach (var leiaute in Repositorio.Lista<LeiauteRelatorio>(0).Where(l => l.Funcao == Funcao))
                leiautesListBox.Items.Add(leiaute);
        }

        /// <summary>A Wkrel report: its one layout is the model the designer named.</summary>
        public void AdicionaTipoLeiaute(Modulo modulo, string funcao, TipoModelador tipoModelador, string modelo)
        {
            wkrel = tipoModelador == TipoModelador.Wkrel;
            leiautesListBox.Items.Clear();
            leiautesListBox.Items.Add(new LeiauteRelatorio { Modelo = ModeloRelatorio, TipoLeiaute = new TipoLeiaute { TipoModelador = tipoModelador } });
            leiautesListBox.SelectedIndex = 0;
        }

        /// <summary>Selects the listed layout of the model (the one a report already had).</summary>
        public void SelecionaModelo(string modelo)
        {
            foreach (LeiauteRelatorio leiaute in leiautesListBox.Items)
                if (leiaute.Modelo == modelo)
                    leiautesListBox.SelectedItem = leiaute;
        }

        private void Confirma()
        {
            if (leiautesListBox.SelectedItem == null && !wkrel)
            {
                MessageBox("Selecione um leiaute.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            Selecionados.Clear();
            if (leiautesListBox.SelectedItem != null)
                Selecionados.Add((LeiauteRelatorio) leiautesListBox.SelectedItem);
            DialogResult = DialogResult.OK;
        }
    }
}
