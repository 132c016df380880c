/*
 * Shows an Evento's history versions in the month-based history list and adds a button that
 * records an eSocial entry for the selected version. The button is wired only by the parameterized
 * constructor.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFEvento
{
    public sealed class ListaHistoricoRubricaForm : ListaHistoricoMesAnoForm<HistoricoRubrica>
    {
        public override TipoHistorico TipoHistorico => TipoHistorico.Rubrica;

        public ListaHistoricoRubricaForm()
        {
        }

        /// <summary>
        /// The base list is built from the item's histories, with a new HistoricoRubrica made from
        /// the item as the template.
        /// </summary>
        public ListaHistoricoRubricaForm(ModoListaHistorico modoListaHistorico, Evento evento, LimitesCalculos limites, params Modulo[] modulos)
            : base(modoListaHistorico, evento.GetHistoricos(), new HistoricoRubrica(evento), limites, modulos)
        {
            this.Text = $"Histórico de Rubricas - {evento.Codigo} - {evento.Descricao}";
            base.SetGerarPendenciaButton(this.GerarPendenciaButton_Click);
        }

        private void GerarPendenciaButton_Click(object sender, EventArgs e)
        {
            HistoricoRubrica historico = base.GetSelecionado();
            if (historico == null)
            {
                return;
            }

            if (MessageBox("Deseja efetuar a geração de pendência(s) eSocial para o histórico selecionado?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo) ==
            System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A version marked as deleted is sent as an exclusion, any other as an
                    // inclusion.
                    historico.OperacaoeSocial = historico.Excluido ? TipoOperacaoEvento.Exclusao : TipoOperacaoEvento.Inclusao;

                    // A short-lived EventoBiz for the current company is disposed right after the
                    // write; the cursor is restored even if the write throws.
                    using (var bizeSocial = new EventoBiz(RadarInstance.EmpresaAtual))
                    {
                        bizeSocial.GravaRegistroeSocial(historico);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Deleting is allowed for every version.
        /// </summary>
        public override bool PodeExcluirHistorico(HistoricoRubrica historico)
        {
            return true;
        }
    }
}
