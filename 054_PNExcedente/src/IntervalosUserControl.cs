/*
 * Keeps an editable list of IntervaloRegra bands, each with a start time, a situation, a flag and
 * a second situation after a given time of day, and shows it in a grid. The ItensEditor drives the
 * flow through its Acao event: it loads a selected band into the inputs, writes the inputs back
 * into the edited object, and on include or change stores it only when formValidator passes. After
 * each add, change or remove, AtualizaTerminos sorts the list and sets each band's end from the
 * next band's start, then the grid is rebound. Situation descriptions shown in the grid are read
 * through SituacaoBiz and cached by id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace PNExcedente
{
    public partial class IntervalosUserControl : UserControl
    {
        /// <summary>
        /// Backing list; stays null until set or first read through Intervalos, which then creates
        /// an empty list.
        /// </summary>
        private List<IntervaloRegra> intervalos;
        /// <summary>
        /// Cache filled by SituacaoRepository; whatever SituacaoBiz.Le returns, null included, is
        /// stored, so each id is read at most once.
        /// </summary>
        private Dictionary<ushort, Situacao> situacoes;
        private SituacaoBiz situacaoBiz;

        #region Propriedades

        /// <summary>
        /// The setter swaps the whole list; AtualizaTerminos uses it to store its sorted copy.
        /// </summary>
        private List<IntervaloRegra> Intervalos
        {
            get { return intervalos ?? (intervalos = new List<IntervaloRegra>()); }
            set { intervalos = value; }
        }

        private Dictionary<ushort, Situacao> Situacoes
        {
            get { return situacoes ?? (situacoes = new Dictionary<ushort, Situacao>()); }
        }

        private SituacaoBiz SituacaoBiz
        {
            get { return situacaoBiz ?? (situacaoBiz = new SituacaoBiz()); }
        }

        /// <summary>
        /// Works only when the control sits on a DataForm; a different host form type makes this
        /// cast throw.
        /// </summary>
        private WK.Windows.Forms.DataForm DataForm
        {
            get { return (WK.Windows.Forms.DataForm)FindForm(); }
        }

        #endregion

        #region Construtor

        public IntervalosUserControl()
        {
            InitializeComponent();
            SetFiltroSituacao();
            itensEditor.TipoDadoEdicao = typeof(IntervaloRegra);
            // Puts the editor in include mode so the inputs start ready for a new band.
            itensEditor.OnInclusao();
        }

        #endregion

        #region Métodos Públicos

        public void SetIntervalos(IEnumerable<IntervaloRegra> intervalos)
        {
            AtualizaDataSource(intervalos);
        }

        /// <summary>
        /// Returns a sorted copy, so a caller changing it does not touch the list bound to the
        /// grid.
        /// </summary>
        public IEnumerable<IntervaloRegra> GetIntervalos()
        {
            return Intervalos.OrderBy(x => x.HoraInicio).ToList();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// With null the current list is kept and only rebound; with a sequence the list is
        /// replaced by a copy. Bands loaded this way keep their end times as given, because ends
        /// are recomputed only after an edit.
        /// </summary>
        private void AtualizaDataSource(IEnumerable<IntervaloRegra> intervalosRegras = null)
        {
            if (intervalosRegras != null)
            {
                Intervalos = intervalosRegras.ToList();
            }
            intervalosGrid.DataSource = Intervalos;
            intervalosGrid.Reload();
            itensEditor.OnInclusao();
        }

        #endregion

        #region Eventos

        private void itensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            var intervalo = (IntervaloRegra)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    limiteTextBox.HoraValue = new Hora(intervalo.HoraInicio);
                    situacaoTextBox.IdSituacao = intervalo.IdSituacao;
                    converterCheckBox.Checked = intervalo.EhHoraDiferenciada;
                    horaSegundaSituacaoTextBox.HoraValue = new Hora(intervalo.LimiteSegundaSituacao);
                    segundaSituacaoTextBox.IdSituacao = intervalo.IdSegundaSituacao;
                    // Focus moves to the limit box only when the edit came from a button, not from
                    // a grid click.
                    if (e.ControleOrigem is Button)
                        DataForm.SetFocusIn(limiteTextBox);
                    break;
                // Writes the inputs back into the edited object before the include or change step
                // uses it.
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    intervalo.HoraInicio = limiteTextBox.HoraValue.ToTimeSpan();
                    intervalo.IdSituacao = situacaoTextBox.IdSituacao;
                    intervalo.EhHoraDiferenciada = converterCheckBox.Checked;
                    intervalo.LimiteSegundaSituacao = horaSegundaSituacaoTextBox.HoraValue.ToTimeSpan();
                    intervalo.IdSegundaSituacao = segundaSituacaoTextBox.IdSituacao;
                    break;
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:
                    // On failed validation nothing changes and the editor keeps the entered
                    // values.
                    if (formValidator.IsValid)
                    {
                        if (e.Acao == TipoAcaoItensEditor.Alterando)
                        {
                            Intervalos[e.ItemIndex] = intervalo;
                        }
                        else
                        {
                            Intervalos.Add(intervalo);
                        }
                        AtualizaTerminos();
                        AtualizaDataSource();
                    }
                    break;
                case TipoAcaoItensEditor.Removendo:
                    // List.Remove drops the first element equal to the edited object.
                    Intervalos.Remove(intervalo);
                    AtualizaTerminos();
                    AtualizaDataSource();
                    break;
            }
        }

        /// <summary>
        /// Example: starts 08:00, 02:00, 05:00 sort to 02:00, 05:00, 08:00; the 02:00 band gets
        /// 05:00 as next start, the 05:00 band gets 08:00, and the 08:00 band ends at
        /// TimeSpan.MaxValue.
        /// </summary>
        private void AtualizaTerminos()
        {
            //Faz isso no momento de adicionar e alterar uma tela. 
            //pra qdo for salvar, tem que estar atualizado.
            if (Intervalos.Count < 1)
                return;
            //Atualiza Hora fim
            Intervalos = Intervalos.OrderBy(x => x.HoraInicio).ToList();
            var ultimo = Intervalos.First();//Pegando o primeiro ja que nem sempre começa as 00:00
            for (var i = 1; i < Intervalos.Count; i++)
            {
                ultimo.SetHoraInicioProximoIntervalo(Intervalos[i].HoraInicio);
                ultimo = Intervalos[i];
            }
            ultimo.HoraFim = TimeSpan.MaxValue;
        }

        /// <summary>
        /// Only the interval and situation columns are drawn here; the two mapped columns keep
        /// their default display.
        /// </summary>
        private void intervalosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var item = (IntervaloRegra)e.DataSource;
            if (e.Column == intervaloGridColumn)
            {
                e.Style.Text = item.ToString();
                return;
            }
            if (e.Column == situacaoGridColumn)
            {
                var situacao = SituacaoRepository(item.IdSituacao);
                if (situacao == null)
                {
                    // A situation id with no record is shown in red instead of failing.
                    e.Style.Text = "Situação não encontrada";
                    e.Style.TextColor = Color.Red;
                    return;
                }
                e.Style.Text = situacao.Descricao;
                return;
            }
        }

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

        private void limiteCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Example: with bands at 02:00 and 05:00, editing the 05:00 band and keeping 05:00
            // passes, since its own Guid is skipped; changing it to 02:00 fails.
            var intervaloEmEdicao = (IntervaloRegra)itensEditor.ObjetoEmEdicao;
            // With no band, nothing is checked. Otherwise the limit is compared with the start of
            // every other band, with the edited band excluded by Guid.
            if (Intervalos.Count > 0)
                //Chatisse essa parada de validar pois tem caso que aceita o valor diferente do último da primeira lista (Quando altera)
                e.IsValid = !Intervalos.Any(x => x.Guid != intervaloEmEdicao.Guid && x.HoraInicio == limiteTextBox.HoraValue.ToTimeSpan());
        }

        private void SetFiltroSituacao()
        {
            // One filter object limited to SituacaoDias is shared by both situation boxes.
            var filtro = new SituacaoFiltro();
            filtro.AdicionaTipoSituacao(TipoSituacao.SituacaoDias);
            situacaoTextBox.Filtro = filtro;
            segundaSituacaoTextBox.Filtro = filtro;
        }

        public void FocusPrimeiroControle()
        {
            limiteTextBox.Focus();
        }

        #endregion
    }
}
