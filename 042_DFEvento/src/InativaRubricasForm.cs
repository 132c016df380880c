using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace DFEvento
{
    /// <summary>Marks the chosen active items of the company inactive (and their latest history).</summary>
    internal sealed class InativaRubricasForm : BaseForm
    {
        private readonly CheckedListBox lista = new CheckedListBox { Location = new Point(10, 10), Size = new Size(380, 250), CheckOnClick = true };

        public InativaRubricasForm()
        {
            Text = "Inativação de Rubricas";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 300);
            var ok = new WKButton { Text = "OK", Location = new Point(230, 268) };
            var cancelar = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(315, 268) };
            ok.Click += okButton_Click;
            CancelButton = cancelar;
            Controls.AddRange(new Control[] { lista, ok, cancelar });
            foreach (var evento in new EventoBiz(RadarInstance.EmpresaAtual).Busca(false).Where(e => !e.Inativo))
                lista.Items.Add(evento, false);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (lista.CheckedItems.Count == 0)
            {
                MessageBox("Selecione as rubricas a inativar.", Text, MessageBoxIcon.Exclamation);
                return;
            }
            using (var biz = new EventoBiz(RadarInstance.EmpresaAtual))
                foreach (Evento evento in lista.CheckedItems.Cast<Evento>().ToList())
                {
                    var rubrica = evento;
                    rubrica.Inativo = true;
                    if (rubrica.TemHistoricos())
                        rubrica.GetHistorico(MesAno.MaxValue).Inativo = true;
                    biz.Grava(ref rubrica);
                }
            DialogResult = DialogResult.OK;
        }
    }
}
