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
    /// <summary>
    /// Compares an item's history with its standard item: each field that differs is listed, and the
    /// fields checked take the standard's value in Historico when the form closes with OK.
    /// </summary>
    internal sealed class ComparacaoRubricasForm : BaseForm
    {
        private static readonly string[] Campos = { "Descricao", "Tipo", "Regra", "GrupoRegra", "Valor", "TipoHoras", "IdMediaEvento", "ConsideraFerias", "INSSFolha" };
        private readonly CheckedListBox lista = new CheckedListBox { Location = new Point(10, 10), Size = new Size(460, 220), CheckOnClick = true };
        private readonly bool somenteDiferencas;
        private HistoricoRubrica original;
        private Evento padrao;

        public ComparacaoRubricasForm(Modulo[] modulos, bool somenteDiferencas)
        {
            this.somenteDiferencas = somenteDiferencas;
            Text = "Diferenças com a rubrica padrão";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 270);
            var ok = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(310, 238) };
            var cancelar = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(395, 238) };
            AcceptButton = ok;
            CancelButton = cancelar;
            Controls.AddRange(new Control[] { lista, ok, cancelar });
        }

        /// <summary>The history with the standard's values of the fields checked.</summary>
        public HistoricoRubrica Historico
        {
            get
            {
                var historico = (HistoricoRubrica) original.Clone();
                foreach (string campo in lista.CheckedItems.Cast<Item>().Select(i => i.Campo))
                {
                    var propriedade = typeof(Evento).GetProperty(campo);
                    propriedade.SetValue(historico, propriedade.GetValue(padrao, null), null);
                }
                return historico;
            }
        }

        public void MostraDiferencasHistoricos(HistoricoRubrica historico)
        {
            original = historico;
            padrao = new TabelaEventoBiz(RadarInstance.EmpresaAtual).LePadrao(historico.IdPadrao) ?? new Evento();
            lista.Items.Clear();
            foreach (var campo in Campos)
            {
                var propriedade = typeof(Evento).GetProperty(campo);
                var atual = propriedade.GetValue(historico, null);
                var doPadrao = propriedade.GetValue(padrao, null);
                if (!somenteDiferencas || !Equals(atual, doPadrao))
                    lista.Items.Add(new Item(campo, atual, doPadrao), false);
            }
        }

        private class Item
        {
            public Item(string campo, object atual, object padrao)
            {
                Campo = campo;
                Texto = $"{campo}: {atual} → {padrao}";
            }

            public string Campo { get; }

            private string Texto { get; }

            public override string ToString() => Texto;
        }
    }
}
