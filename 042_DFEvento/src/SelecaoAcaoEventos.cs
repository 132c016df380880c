/*
 * Shows a dialog that lists the company items linked to a standard item whose values differ from
 * it, all checked by default. Two histories are built with the same start month: one from the
 * standard item and one from the item itself. Both keep the item's code, identity, standard link
 * and inactive flag, so only the remaining values are compared. On OK, each checked item gets a
 * history with the standard values from the typed month and is saved. GetConsistenciaHistorico is
 * public and also checks a history month for other callers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFEvento
{
    /// <summary>
    /// Synchronizes the company's items with the standard table: lists those whose values differ from
    /// their standard item, and the chosen ones take the standard values in a new history from the
    /// month given.
    /// </summary>
    internal sealed class SelecaoAcaoEventos : BaseForm
    {
        /// <summary>
        /// May be null; then no month is blocked by calculation limits.
        /// </summary>
        private readonly LimitesCalculos limites;
        private readonly CheckedListBox lista = new CheckedListBox { Location = new Point(10, 40), Size = new Size(460, 220), CheckOnClick = true };
        private readonly DataTextBox mesAnoTextBox = new DataTextBox { Location = new Point(120, 10), Width = 70 };

        public SelecaoAcaoEventos(Modulo[] modulos, LimitesCalculos limites)
        {
            this.limites = limites;
            Text = "Sincronização com a tabela padrão de rubricas";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 300);
            mesAnoTextBox.MesAno = new MesAno(DateTime.Today);
            var ok = new WKButton { Text = "OK", Location = new Point(310, 268) };
            var cancelar = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(395, 268) };
            ok.Click += okButton_Click;
            CancelButton = cancelar;
            Controls.AddRange(new Control[] { new Label { Text = "Histórico a partir de:", Location = new Point(10, 13), AutoSize = true }, mesAnoTextBox, lista, ok, cancelar });
            using (var biz = new TabelaEventoBiz(RadarInstance.EmpresaAtual))
            {
                // ToDictionary throws if two standard items share an id.
                var padroes = biz.BuscaPadrao().ToDictionary(p => p.Id);
                var comparer = new WK.Radar.Biz.Comparers.HistoricoRubricaComparer();
                // Items with IdPadrao 0, or with a standard id not in the table, are left out.
                foreach (var evento in new EventoBiz(RadarInstance.EmpresaAtual).Busca(false).Where(e => e.IdPadrao != 0 && padroes.ContainsKey(e.IdPadrao)))
                    if (!comparer.Equals(Padronizado(evento, padroes[evento.IdPadrao], MesAno.MinValue), Padronizado(evento, evento, MesAno.MinValue)))
                        lista.Items.Add(new Par(evento, padroes[evento.IdPadrao]), true);
            }
        }

        /// <summary>A history of the item with the standard item's values (its own code and identity kept).</summary>
        internal static HistoricoRubrica Padronizado(Evento evento, Evento padrao, MesAno inicio)
        {
            // The object initializer runs after the constructor, so these values override the ones
            // copied from padrao.
            var historico = new HistoricoRubrica(padrao) { Id = evento.Id, Codigo = evento.Codigo, IdPadrao = evento.IdPadrao, Inativo = evento.Inativo, Inicio = inicio };
            return historico;
        }

        /// <summary>"" when the history of the month may be changed so (acao); otherwise why not.</summary>
        public static string GetConsistenciaHistorico(LimitesCalculos limites, MesAno mesAno, TipoAcaoItensEditor acao, List<HistoricoRubrica> historicos, int index)
        {
            // Checks run in order, and the first failure is returned: missing month, month inside
            // the calculation limits, then a duplicate start month on inclusion.
            if (mesAno == MesAno.MinValue)
                return "Informe o mês/ano do histórico.";
            if (limites != null && limites.Contem(mesAno))
                return $"O mês/ano {mesAno} está dentro dos limites de cálculos ({limites}): o histórico não pode ser {(acao == TipoAcaoItensEditor.Incluindo ? "incluído" : acao == TipoAcaoItensEditor.Removendo ? "excluído" : "alterado")}.";
            // The duplicate check applies only to inclusion. index skips the history being edited;
            // -1 skips none.
            if (acao == TipoAcaoItensEditor.Incluindo && historicos.Where((h, i) => i != index).Any(h => h.Inicio == mesAno))
                return $"Já existe um histórico em {mesAno}.";
            return string.Empty;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var mesAno = mesAnoTextBox.MesAno;
            using (var biz = new EventoBiz(RadarInstance.EmpresaAtual))
                foreach (Par par in lista.CheckedItems)
                {
                    // Checked against an empty list, so only the month and the limits matter. The
                    // result is the same for every item, so a failure stops at the first item
                    // before anything is saved. With nothing checked, no check runs and the dialog
                    // still returns OK.
                    var msg = GetConsistenciaHistorico(limites, mesAno, TipoAcaoItensEditor.Incluindo, new List<HistoricoRubrica>(), -1);
                    if (msg != string.Empty)
                    {
                        MessageBox(msg, Text, MessageBoxIcon.Exclamation);
                        return;
                    }
                    var evento = par.Evento;
                    evento.AdicionaHistorico(Padronizado(evento, par.Padrao, mesAno));
                    // The item takes its latest history's values before it is written. Grava
                    // receives the item by ref.
                    evento.AplicaHistorico(evento.GetHistorico(MesAno.MaxValue));
                    biz.Grava(ref evento);
                }
            DialogResult = DialogResult.OK;
        }

        private class Par
        {
            public Par(Evento evento, Evento padrao)
            {
                Evento = evento;
                Padrao = padrao;
            }

            public Evento Evento { get; }

            public Evento Padrao { get; }

            /// <summary>
            /// For example: "10 - Salário  (padrão: 1 - Salário base)".
            /// </summary>
            public override string ToString() => $"{Evento.Codigo} - {Evento.Descricao}  (padrão: {Padrao.Codigo} - {Padrao.Descricao})";
        }
    }
}
