/*
 * Edits an ordered list of IntervaloSaldo rows, each pairing a start time with a Situacao id.
 * Callers load rows with SetIntervalos and read them back sorted with GetIntervalos. ItensEditor
 * events copy values between the selected row and the limit and situation inputs, and commit or
 * remove rows. After each change the rows are re-sorted, their end times are recomputed, and the
 * grid is rebound. Situacao descriptions for the grid are read through SituacaoBiz and cached per
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace DFBH
{
    public partial class IntervalosSaldoUserControl : UserControl
    {

        #region Membros relativos a business

        private Dictionary<ushort, Situacao> situacoes;
        private SituacaoBiz situacaoBiz;

        /// <summary>
        /// The cache keeps whatever SituacaoBiz.Le returned, so each id goes through SituacaoBiz at
        /// most once for this control.
        /// </summary>
        private Dictionary<ushort, Situacao> Situacoes => situacoes ?? (situacoes = new Dictionary<ushort, Situacao>());

        private SituacaoBiz SituacaoBiz => situacaoBiz ?? (situacaoBiz = new SituacaoBiz());

        #endregion

        private List<IntervaloSaldo> intervalos;
        private List<IntervaloSaldo> Intervalos
        {
            get => intervalos ?? (intervalos = new List<IntervaloSaldo>());
            set => intervalos = value;
        }

        /// <summary>
        /// Assumes the control sits on a DataForm; the cast fails on any other form.
        /// </summary>
        private DataForm DataForm => (DataForm)this.FindForm();

        public IntervalosSaldoUserControl()
        {
            InitializeComponent();
            SetFiltroSituacao();
            itensEditor.TipoDadoEdicao = typeof(IntervaloSaldo);
            itensEditor.OnInclusao();
        }

        public void SetIntervalos(IEnumerable<IntervaloSaldo> intervalos)
        {
            AtualizaDataSource(intervalos);
        }

        public IEnumerable<IntervaloSaldo> GetIntervalos()
        {
            // Returns a new list, but its items are the same objects the grid edits.
            return Intervalos.OrderBy(x => x.HoraInicio).ToList();
        }

        #region Eventos relativos a interface

        /// <summary>
        /// A null argument keeps the current list and only rebinds and reloads the grid.
        /// </summary>
        private void AtualizaDataSource(IEnumerable<IntervaloSaldo> intervalosSaldo = null)
        {
            if (intervalosSaldo != null)
            {
                Intervalos = intervalosSaldo.ToList();
            }
            intervalosGrid.DataSource = Intervalos;
            intervalosGrid.Reload();
            itensEditor.OnInclusao();
        }

        private void itensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            var intervaloEmEdicao = (IntervaloSaldo)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    limiteTextBox.HoraValue = new Hora(intervaloEmEdicao.HoraInicio);
                    situacaoTextBox.IdSituacao = intervaloEmEdicao.IdSituacao;

                    // Focus moves to the limit box only when a Button started the edit, not on
                    // other sources such as a grid selection.
                    if(e.ControleOrigem is Button)
                    {
                        DataForm.SetFocusIn(limiteTextBox);
                    }
                    break;
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    // The typed limit is written back to the row here; the row list is updated
                    // only on Incluindo or Alterando.
                    intervaloEmEdicao.HoraInicio = limiteTextBox.HoraValue.ToTimeSpan();
                    intervaloEmEdicao.IdSituacao = situacaoTextBox.IdSituacao;
                    break;
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:

                    // Invalid input leaves the list untouched, so nothing is added or replaced.
                    if (formValidator.IsValid)
                    {
                        if (e.Acao == TipoAcaoItensEditor.Alterando)
                        {
                            // ItemIndex matches the list position because the grid is bound to
                            // this same sorted list.
                            Intervalos[e.ItemIndex] = intervaloEmEdicao;
                        }
                        else
                        {
                            Intervalos.Add(intervaloEmEdicao);
                        }
                        // End times are recomputed before rebinding so the grid shows the new
                        // order and ends.
                        AtualizaTerminos();
                        AtualizaDataSource();
                    }
                    break;
                case TipoAcaoItensEditor.Removendo:
                    Intervalos.Remove(intervaloEmEdicao);
                    AtualizaTerminos();
                    AtualizaDataSource();
                    break;
            }
        }

        /// <summary>
        /// Example: starts 10:00, 02:00, 05:00 are sorted to 02:00, 05:00, 10:00. The 02:00 row
        /// gets next start 05:00, the 05:00 row gets 10:00, and the 10:00 row ends at
        /// TimeSpan.MaxValue.
        /// </summary>
        private void AtualizaTerminos()
        {
            if (Intervalos.Count < 1)
            {
                return;
            }

            // This replaces the list, so callers must rebind the grid afterwards, as
            // AtualizaDataSource does.
            Intervalos = Intervalos.OrderBy(x => x.HoraInicio).ToList();

            var ultima = Intervalos.First();
            for (var i = 1; i < Intervalos.Count; i++)
            {
                ultima.SetHoraInicioProximoIntervalo(Intervalos[i].HoraInicio);
                ultima = Intervalos[i];
            }
            ultima.HoraFim = TimeSpan.MaxValue;
        }

        private void intervalosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var intervalo = (IntervaloSaldo)e.DataSource;

            if (e.Column == intervaloGridColumn)
            {
                e.Style.Text = intervalo.ToString();
            }
            else if (e.Column == situacaoGridColumn)
            {
                // A missing situation is shown in red rather than leaving the cell blank.
                var situacao = SituacaoRepository(intervalo.IdSituacao);
                if (situacao == null)
                {
                    e.Style.Text = "Situação não encontrada";
                    e.Style.TextColor = System.Drawing.Color.Red;
                }
                else
                {
                    e.Style.Text = situacao.Descricao;
                }
            }
        }

        #endregion

        #region Repository

        private Situacao SituacaoRepository(ushort id)
        {
            Situacao situacao;
            if (!Situacoes.TryGetValue(id, out situacao))
            {
                situacao = SituacaoBiz.Le(id);
                Situacoes[id] = situacao;
            }
            return situacao;
        }

        #endregion

        private void limiteCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            var intervaloEmEdicao = (IntervaloSaldo)itensEditor.ObjetoEmEdicao;
            // With no row, the check is skipped and the validator keeps its prior result.
            if (Intervalos.Count > 0)
            {
                //Certifica que não exista outro intervalo com HoraInicio igual o limite informado. (exceto o próprio).
                var limite = limiteTextBox.HoraValue.ToTimeSpan();
                // Example: when row A is edited to 05:00 and another row starts at 05:00, the
                // result is invalid. If A itself already starts at 05:00, it stays valid.
                e.IsValid = !Intervalos.Any(x => x.Guid != intervaloEmEdicao.Guid && x.HoraInicio == limite);
            }
        }

        private void SetFiltroSituacao()
        {
            var filtroSituacao = new SituacaoFiltro();
            // Limits situation lookup to the ABonoBancoHoras type.
            filtroSituacao.AdicionaTipoSituacao(TipoSituacao.ABonoBancoHoras);
            situacaoTextBox.Filtro = filtroSituacao;
        }
    }
}
