/*
 * Keeps a list of ReceitaBruta entries for one branch. SetReceitasBrutas loads or clears the list,
 * and the items editor raises Acao for edit, add, change and remove. OnAcao moves values between
 * the form boxes and the list, then rebinds the grid to a fresh array copy. Adds and changes must
 * pass the form validators, and every add, change or remove must pass the movement-period checks,
 * which read the allowed window through Periodos. While an entry is being edited, the Validated
 * handler on both revenue boxes derives the factor as a percentage of the total.
 */
namespace FPRecBruta
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;

    /// <summary>
    /// Representa um controle que permite a edição das receitas brutas
    /// de uma filial de uma empresa.
    /// </summary>
    public partial class ReceitaBrutaUserControl : UserControl
    {
        #region Fields (2)

        /// <summary>
        /// Receitas brutas registradas.
        /// </summary>
        private List<ReceitaBruta> receitasBrutas = null;

        /// <summary>
        /// Representa os periódos de bloqueios.
        /// </summary>
        private PeriodoMovimentacaoBloqueio periodos;

        #endregion Fields (2)

        #region Constructors (1)

        /// <summary>
        /// Instancia um controle que permite a edição das receitas brutas
        /// de uma filial de uma empresa.
        /// </summary>
        public ReceitaBrutaUserControl()
        {
            this.InitializeComponent();
            // The designer leaves TipoDadoEdicao null, so the edited item type is set here after
            // InitializeComponent has built the editor; OnAcao is the only handler attached to its
            // actions.
            this.receitasBrutasItensEditor.Grid = this.receitasBrutasGrid;
            this.receitasBrutasItensEditor.TipoDadoEdicao = typeof(ReceitaBruta);
            this.receitasBrutasItensEditor.Acao += this.OnAcao;
        }

        #endregion Constructors (1)

        #region Properties (2)

        /// <summary>
        /// Obtém ou define as receitas brutas registradas.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public List<ReceitaBruta> ReceitasBrutas
        {
            get
            {
                // Creates an empty list on first read, and again after the setter stored null, so
                // callers never get null back.
                return this.receitasBrutas ?? (this.receitasBrutas = new List<ReceitaBruta>());
            }

            set
            {
                this.receitasBrutas = value;
            }
        }

        /// <summary>
        /// Obtém ou define a receita bruta em edição.
        /// </summary>
        private ReceitaBruta Editado
        {
            // Set when an item is opened for editing in OnAcao and read by
            // receitasTextBox_Validated to compare the typed revenues with the last values it
            // stored.
            get;
            set;
        }

        /// <summary>
        /// Obtém os períodos de bloqueios.
        /// </summary>
        protected PeriodoMovimentacaoBloqueio Periodos
        {
            get
            {
                // A BloquearAte of MesAno.MinValue is taken as not loaded yet, so the periods are
                // read from ReceitaBrutaBiz on demand; if the stored value really is MinValue, the
                // read repeats on each access.
                if (this.periodos.BloquearAte == MesAno.MinValue)
                {
                    using (ReceitaBrutaBiz biz = new ReceitaBrutaBiz(RadarInstance.EmpresaAtual))
                    {
                        this.periodos = biz.LePeriodoMovimentacaoBloqueio();
                    }
                }

                return this.periodos;
            }
        }
        #endregion Properties (2)

        #region Methods (6)

        /// <summary>
        /// Limpa o controle.
        /// </summary>
        /// <param name="enabled">Habilitar o controle?</param>
        public void SetReceitasBrutas(bool enabled)
        {
            // Clears first, then applies the enabled flag, so a disabled control still shows an
            // empty grid.
            this.SetReceitasBrutas();
            this.Enabled = enabled;
        }

        /// <summary>
        /// Limpa o controle.
        /// </summary>
        public void SetReceitasBrutas()
        {
            this.ReceitasBrutas.Clear();
            // The grid gets an array copy, so later list changes show only after the grid is
            // rebound and reloaded.
            this.receitasBrutasGrid.DataSource = this.ReceitasBrutas.ToArray();
            this.receitasBrutasGrid.Reload();
            this.receitasBrutasItensEditor.OnInclusao();
        }

        /// <summary>
        /// Mostra as receitas brutas de uma filial.
        /// </summary>
        /// <param name="receitaBruta">A filial.</param>
        public void SetReceitasBrutas(ReceitaBrutaFilial receitaBruta)
        {
            this.ReceitasBrutas.Clear();
            this.ReceitasBrutas.AddRange(receitaBruta.GetReceitasBrutas());

            // Rebinding, reloading and sorting run between BeginUpdate and EndUpdate; rows are
            // sorted ascending on column index 1.
            this.receitasBrutasGrid.GridControl.BeginUpdate();
            this.receitasBrutasGrid.DataSource = new ArrayList(this.ReceitasBrutas);
            this.receitasBrutasGrid.Reload();
            this.receitasBrutasGrid.GridControl.SortColumn(1, ListSortDirection.Ascending);
            this.receitasBrutasGrid.GridControl.EndUpdate();

            this.receitasBrutasItensEditor.OnInclusao();
            // A branch with Id 0 leaves the control disabled, so entries can only be edited for a
            // branch that has an id.
            this.Enabled = receitaBruta.Id != 0;
        }

        /// <summary>
        /// Recupera as receitas brutas registradas.
        /// </summary>
        /// <returns>Retorna as receitas brutas</returns>
        public ReceitaBruta[] GetReceitasBrutas()
        {
            // Returns a copy; changes to the array do not reach the internal list.
            return this.ReceitasBrutas.ToArray();
        }

        /// <summary>
        /// Verifica o período de bloqueio.
        /// </summary>
        /// <param name="receita">A receita bruta.</param>
        /// <param name="itemIndex">O indice do item.</param>
        /// <param name="acao">O tipo de operação.</param>
        private void VerificarPeriodosBloqueio(ReceitaBruta receita, int itemIndex, TipoAcaoItensEditor acao)
        {
            // When changing, the stored entry at itemIndex is checked first, so an entry already
            // outside the open window cannot be edited even if the new competency would be
            // allowed.
            if (acao == TipoAcaoItensEditor.Alterando)
            {
                if (this.ReceitasBrutas[itemIndex].MesAno > this.Periodos.TerminoMovimentacao)
                {
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar receitas brutas com competência maior que o campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", this.Periodos.TerminoMovimentacao));
                }

                if (this.ReceitasBrutas[itemIndex].MesAno < this.Periodos.InicioMovimentacao)
                {
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar receitas brutas com competência menor que o campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", this.Periodos.InicioMovimentacao));
                }

                if (this.ReceitasBrutas[itemIndex].MesAno <= this.Periodos.BloquearAte)
                {
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar receitas brutas com competência igual ou menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", this.Periodos.BloquearAte));
                }
            }

            // A null entry skips the remaining checks. Otherwise its competency must satisfy
            // InicioMovimentacao <= MesAno <= TerminoMovimentacao and MesAno > BloquearAte. For
            // example, with a window of 01/2020 to 12/2020 and BloquearAte 03/2020, 04/2020
            // passes, while 03/2020 and 01/2021 throw.
            if (receita == null)
            {
                return;
            }

            if (receita.MesAno > this.Periodos.TerminoMovimentacao)
            {
                throw new WKConsistenciaException(string.Format("Competência da receitas brutas deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", this.Periodos.TerminoMovimentacao));
            }

            if (receita.MesAno < this.Periodos.InicioMovimentacao)
            {
                throw new WKConsistenciaException(string.Format("Competência da receitas brutas deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", this.Periodos.InicioMovimentacao));
            }

            if (receita.MesAno <= this.Periodos.BloquearAte)
            {
                throw new WKConsistenciaException(string.Format("Competência da receitas brutas deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", this.Periodos.BloquearAte));
            }
        }

        /// <summary>
        /// Rotina de tratamento do evento de ação sobre a UserControl.
        /// </summary>
        /// <param name="sender">Quem dispara o evento.</param>
        /// <param name="e">Valores sobre o evento.</param>
        private void OnAcao(object sender, ItensEditorEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Only ReceitaBruta items are handled; anything else returns at once.
            ReceitaBruta receita = e.ObjetoEmEdicao as ReceitaBruta;
            if (receita == null)
            {
                return;
            }

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    // Shows the item in the bound boxes and keeps the editor's object in Editado
                    // for the factor calculation in receitasTextBox_Validated.
                    this.receitaBrutaFormDataBinder.Mostra(receita);
                    this.Editado = (ReceitaBruta)this.receitasBrutasItensEditor.ObjetoEmEdicao;
                    // Focus moves to the competency box only when the edit came from a button.
                    if (e.ControleOrigem is Button)
                    {
                        ((DataForm)this.FindForm()).SetFocusIn(this.mesAnoTextBox);
                    }

                    break;
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    this.receitaBrutaFormDataBinder.Recupera(receita);
                    break;
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:
                    try
                    {
                        // If the validators reject the form, the list is left unchanged and
                        // OnInclusao is not called.
                        if (this.receitaBrutaFormValidator.IsValid)
                        {
                            // Period checks come before the list is touched, so a
                            // WKConsistenciaException leaves the list unchanged and is shown by
                            // the catch below with focus back on the competency box.
                            this.VerificarPeriodosBloqueio(receita, e.ItemIndex, e.Acao);
                            if (e.Acao == TipoAcaoItensEditor.Incluindo)
                            {
                                this.ReceitasBrutas.Add(receita);
                            }
                            else
                            {
                                // Marks the replacement as edited before it takes the old entry's
                                // place at ItemIndex.
                                receita.Editada = true;
                                this.ReceitasBrutas[e.ItemIndex] = receita;
                            }

                            // The grid is rebound to a new array and reloaded; after an insert it
                            // scrolls to row RowCount, column 1.
                            this.receitasBrutasGrid.DataSource = this.ReceitasBrutas.ToArray();
                            this.receitasBrutasGrid.Reload();

                            if (e.Acao == TipoAcaoItensEditor.Incluindo)
                            {
                                this.receitasBrutasGrid.GridControl.ScrollCellInView(this.receitasBrutasGrid.RowCount, 1);
                            }

                            this.receitasBrutasItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException exception)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(exception.Message, "Não foi possível adicionar a receita bruta.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                        this.mesAnoTextBox.Focus();
                    }

                    break;
                case TipoAcaoItensEditor.Removendo:
                    try
                    {
                        this.VerificarPeriodosBloqueio(receita, e.ItemIndex, e.Acao);

                        // Removes the first list entry equal to the item.
                        this.ReceitasBrutas.Remove(receita);
                        this.receitasBrutasGrid.DataSource = this.ReceitasBrutas.ToArray();
                        this.receitasBrutasGrid.Reload();
                    }
                    catch (WKConsistenciaException exception)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(exception.Message, "Não foi possível remover a receita bruta.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                    }

                    // Runs whether or not the removal was refused.
                    this.receitasBrutasItensEditor.OnInclusao();
                    break;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rotina de tratamento do evento de customização de estilo de uma célula.
        /// </summary>
        /// <param name="sender">Quem disparou o evento.</param>
        /// <param name="e">Os argumentos do evento.</param>
        private void receitasBrutasGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Rows whose data is not a ReceitaBruta keep their default style.
            ReceitaBruta receitaBruta = e.DataSource as ReceitaBruta;
            if (receitaBruta == null)
            {
                return;
            }

            // Only the factor column is written: Fator is formatted with two decimals by
            // StringHelper, followed by " %".
            if (e.Column == this.fatorGridColumn)
            {
                e.Style.Text = StringHelper.FormatDecimalToString(receitaBruta.Fator, 2) + " %";
            }
        }

        /// <summary>
        /// Rotina de validação customizada.
        /// </summary>
        /// <param name="sender">Quem disparou.</param>
        /// <param name="e">Dados do evento.</param>
        private void receitaBrutaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // At least one of the two revenues must be non-zero, and then the factor must be
            // non-zero. The first failing rule sets the message and points the validator at the
            // box to flag. If both rules pass, e is left unchanged.
            if (this.receitaBrutaTextBox.Valor == decimal.Zero && this.receitaBrutaTotalTextBox.Valor == decimal.Zero)
            {
                e.IsValid = false;
                e.ErrorMessage = "Receita Bruta Anexo IV e/ou Receita Bruta Total deve ser informada.";
                this.receitasBrutasCustomValidator.ControlToValidate = this.receitaBrutaTextBox;
            }
            else if (this.fatorTextBox.Valor == decimal.Zero)
            {
                e.IsValid = false;
                e.ErrorMessage = "Campo 'Fator' deve ser informado.";
                this.receitasBrutasCustomValidator.ControlToValidate = this.fatorTextBox;
            }
        }

        /// <summary>
        /// Rotina de tratamento do evento validated da caixa de texto.
        /// </summary>
        /// <param name="sender">Quem disparou o evento.</param>
        /// <param name="e">Os argumentos do evento.</param>
        private void receitasTextBox_Validated(object sender, EventArgs e)
        {
            // Nothing is derived when the Anexo IV revenue exceeds the total or the total is zero,
            // which also keeps the division below from dividing by zero.
            if (this.receitaBrutaTextBox.Valor > this.receitaBrutaTotalTextBox.Valor || this.receitaBrutaTotalTextBox.Valor == decimal.Zero)
            {
                return;
            }

            // The factor is recomputed only when either revenue differs from the values stored in
            // Editado, and those values are then updated, so validating again without a change
            // keeps a factor typed by hand. Example: 2500 of 10000 gives 2500 / 10000 * 100 =
            // 25.00.
            if (this.receitaBrutaTextBox.Valor != this.Editado.ReceitaBrutaAnexoIV || this.receitaBrutaTotalTextBox.Valor != this.Editado.ReceitaBrutaTotal)
            {
                this.fatorTextBox.Valor = Math.Round(this.receitaBrutaTextBox.Valor / this.receitaBrutaTotalTextBox.Valor * 100, 2);
                this.Editado.ReceitaBrutaAnexoIV = this.receitaBrutaTextBox.Valor;
                this.Editado.ReceitaBrutaTotal = this.receitaBrutaTotalTextBox.Valor;
            }
        }
        #endregion Methods (6)
    }
}
