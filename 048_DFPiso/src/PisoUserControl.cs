/*
 * Edits the dated values of a PisoEstadualClasse, each a MesAno competência with a Valor, in a
 * grid with add, change and remove buttons driven by an ItensEditor. SetDataSource copies the
 * class's values into Pisos and binds the grid, and GetPisos hands back an array copy. The
 * editor's Acao event drives every change: it moves data between the text boxes and the item,
 * checks the required-field validators, then runs VerificarPeriodosBloqueio against the company's
 * movement period and lock month. After that it updates Pisos and rebinds the grid to a fresh
 * array. Rule breaks come back as WKConsistenciaException and are shown in a message box on the
 * parent form.
 */
namespace DFPiso
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    public class PisoUserControl : System.Windows.Forms.UserControl
    {
        private PeriodoMovimentacaoBloqueio periodos;
        private List<PisoEstadualValor> pisos;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox pisosGroupBox;
        private WKButton alterarButton;
        private WKButton removerButton;
        private WKButton adicionarButton;
        private DataTextBox mesAnoTextBox;
        private WKValorTextBox valorTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private WKGrid pisosGrid;
        private WKGridColumn mesAnoGridColumn;
        private WKGridColumn valorGridColumn;
        private ItensEditor pisoItensEditor;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator mesAnoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator valorRequiredFieldValidator;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private List<PisoEstadualValor> Pisos
        {
            // Created empty on first access, so Clear, Add and ToArray never see null.
            get { return pisos ?? (pisos = new List<PisoEstadualValor>()); }
            set { pisos = value; }
        }

        protected PeriodoMovimentacaoBloqueio Periodos
        {
            get
            {
                // The limits load only while BloquearAte still equals MesAno.MinValue, so later
                // reads reuse the cached value. If the loaded BloquearAte is itself MinValue,
                // every read loads them again.
                if (periodos.BloquearAte == MesAno.MinValue)
                    using (var pisoEstadualBiz = new PisoEstadualBiz(RadarInstance.EmpresaAtual))
                        periodos = pisoEstadualBiz.LePeriodoMovimentacaoBloqueio();

                return periodos;
            }
        }

        public void SetDataSource(PisoEstadualClasse classe)
        {
            Pisos.Clear();

            // A null classe leaves the grid empty.
            if (classe != null)
                Pisos.AddRange(classe.GetValores());

            pisosGrid.GridControl.BeginUpdate();
            // The grid gets a copy of Pisos, so every later change to Pisos must rebind the grid,
            // as the Acao handler does with Pisos.ToArray().
            pisosGrid.DataSource = new ArrayList(Pisos);
            pisosGrid.Reload();
            pisosGrid.GridControl.EndUpdate();

            pisoItensEditor.OnInclusao();
        }

        public PisoEstadualValor[] GetPisos()
        {
            return Pisos.ToArray();
        }

        public PisoUserControl()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which sets TipoDadoEdicao to null.
            pisoItensEditor.TipoDadoEdicao = typeof (PisoEstadualValor);
        }

        public void OnInclusao()
        {
            pisoItensEditor.OnInclusao();
        }

        public void LimpaCampos()
        {
            mesAnoTextBox.MesAno = MesAno.MinValue;
            valorTextBox.Valor = decimal.Zero;

            pisoItensEditor.OnInclusao();
        }

        private void pisoItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            var valor = e.ObjetoEmEdicao as PisoEstadualValor;
            if (valor == null)
                return;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    mesAnoTextBox.MesAno = valor.MesAno;
                    valorTextBox.Valor = valor.Valor;

                    // Focus moves to the competência box only when a button started the edit.
                    if (e.ControleOrigem is Button)
                    {
                        var formEdicao = (DataForm) FindForm();
                        formEdicao.SetFocusIn(mesAnoTextBox);
                    }
                    break;

                // This is the reverse direction of Editando: the text box values are written back
                // into the item being edited.
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    if (valor != null)
                    {
                        valor.MesAno = mesAnoTextBox.MesAno;
                        valor.Valor = valorTextBox.Valor;
                    }
                    break;

                case TipoAcaoItensEditor.Incluindo:
                    try
                    {
                        // If a required field is empty, nothing is checked or changed and the
                        // editor stays in its current state.
                        if (formValidator.IsValid)
                        {
                            // The check runs before Add, so a rejected value never enters Pisos.
                            VerificarPeriodosBloqueio(valor, e.ItemIndex, e.Acao);
                            Pisos.Add(valor);

                            pisosGrid.DataSource = Pisos.ToArray();
                            pisosGrid.Reload();
                            // RowCount addresses the last row, which now holds the new value.
                            pisosGrid.GridControl.ScrollCellInView(pisosGrid.RowCount, 1);

                            pisoItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException ex)
                    {
                        var form = (BaseForm) FindForm();
                        form.MessageBox(ex.Message, "Não foi possível adicionar o valor do piso salarial.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                    }
                    break;

                case TipoAcaoItensEditor.Alterando:
                    try
                    {
                        if (formValidator.IsValid)
                        {
                            VerificarPeriodosBloqueio(valor, e.ItemIndex, e.Acao);
                            // Replaces the entry in place at the editor's index, so list order is
                            // kept.
                            Pisos[e.ItemIndex] = valor;

                            pisosGrid.DataSource = Pisos.ToArray();
                            pisosGrid.Reload();

                            pisoItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException ex)
                    {
                        var form = (BaseForm) FindForm();
                        form.MessageBox(ex.Message, "Não foi possível alterar o valor do piso salarial.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                    }
                    break;

                case TipoAcaoItensEditor.Removendo:
                    try
                    {
                        // Removal skips the required-field validators, but the entry's own MesAno
                        // must still pass the period and lock checks.
                        VerificarPeriodosBloqueio(valor, e.ItemIndex, e.Acao);
                        Pisos.Remove(valor);

                        pisosGrid.DataSource = Pisos.ToArray();
                        pisosGrid.Reload();
                    }
                    catch (WKConsistenciaException ex)
                    {
                        // The grid is rebound on rejection too, so it shows the unchanged list
                        // again.
                        pisosGrid.DataSource = Pisos.ToArray();
                        pisosGrid.Reload();

                        var form = (BaseForm) FindForm();
                        form.MessageBox(ex.Message, "Não foi possível remover o valor do piso salarial.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                    }
                    pisoItensEditor.OnInclusao();
                    break;
            }

            Cursor = Cursors.Default;
        }

        private void pisosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var valor = e.DataSource as PisoEstadualValor;
            // Both columns have a null MappingName, so their cell text is produced here from the
            // bound PisoEstadualValor.
            if (e.Column == mesAnoGridColumn)
            {
                e.Style.Text = valor.MesAno.ToString();
            }
            else if (e.Column == valorGridColumn)
            {
                e.Style.Text = StringHelper.FormatDecimalToString(valor.Valor);
            }
        }

        /// <summary>
        /// With start month S, end month E and lock month B, a competência is accepted only when S
        /// &lt;= MesAno &lt;= E and MesAno &gt; B. When changing an entry, the stored entry at
        /// itemIndex must pass these checks before the new value is tested. Every action then tests
        /// valor against the same limits.
        /// </summary>
        private void VerificarPeriodosBloqueio(PisoEstadualValor valor, int itemIndex, TipoAcaoItensEditor acao)
        {
            if (acao == TipoAcaoItensEditor.Alterando)
            {
                if (Pisos[itemIndex].MesAno > Periodos.TerminoMovimentacao)
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar pisos salariais com vigência maior que o campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", Periodos.TerminoMovimentacao));

                if (Pisos[itemIndex].MesAno < Periodos.InicioMovimentacao)
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar pisos salariais com vigência menor que o campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", Periodos.InicioMovimentacao));

                if (Pisos[itemIndex].MesAno <= Periodos.BloquearAte)
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar pisos salariais com vigência igual ou menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", Periodos.BloquearAte));
            }

            if (valor == null)
                return;

            if (valor.MesAno > Periodos.TerminoMovimentacao)
                throw new WKConsistenciaException(string.Format("Competência do piso salarial deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", Periodos.TerminoMovimentacao));

            if (valor.MesAno < Periodos.InicioMovimentacao)
                throw new WKConsistenciaException(string.Format("Competência do piso salarial deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", Periodos.InicioMovimentacao));

            if (valor.MesAno <= Periodos.BloquearAte)
                throw new WKConsistenciaException(string.Format("Competência do piso salarial deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", Periodos.BloquearAte));

            // Duplicates are checked on a copy. When changing an entry, its own slot is removed
            // first, so keeping the same competência is not reported as a duplicate. Removal skips
            // this check.
            var list = Pisos.ToList();
            if (acao == TipoAcaoItensEditor.Alterando)
                list.RemoveAt(itemIndex);

            if (acao != TipoAcaoItensEditor.Removendo && list.Any(x => x.MesAno == valor.MesAno))
                throw new WKConsistenciaException("Já existe um piso salarial cadastrado para a competência " + valor.MesAno);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects the grid's LoadCellStyle and the editor's Acao handlers.
        /// The two required-field validators make up formValidator, which is tested before adding
        /// or changing an entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.pisosGroupBox = new System.Windows.Forms.GroupBox();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.mesAnoTextBox = new WK.Windows.Forms.DataTextBox();
            this.valorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pisosGrid = new WK.Windows.Forms.WKGrid();
            this.mesAnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.pisoItensEditor = new WK.Windows.Forms.ItensEditor();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.mesAnoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.valorRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.pisosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pisosGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pisosGroupBox
            // 
            this.pisosGroupBox.Controls.Add(this.alterarButton);
            this.pisosGroupBox.Controls.Add(this.removerButton);
            this.pisosGroupBox.Controls.Add(this.adicionarButton);
            this.pisosGroupBox.Controls.Add(this.mesAnoTextBox);
            this.pisosGroupBox.Controls.Add(this.valorTextBox);
            this.pisosGroupBox.Controls.Add(this.label4);
            this.pisosGroupBox.Controls.Add(this.label1);
            this.pisosGroupBox.Controls.Add(this.pisosGrid);
            this.pisosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pisosGroupBox.Location = new System.Drawing.Point(0, 0);
            this.pisosGroupBox.Name = "pisosGroupBox";
            this.pisosGroupBox.Size = new System.Drawing.Size(644, 200);
            this.pisosGroupBox.TabIndex = 0;
            this.pisosGroupBox.TabStop = false;
            this.pisosGroupBox.Text = "Pisos";
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(480, 171);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 4;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(561, 171);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 5;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(399, 171);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 3;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // mesAnoTextBox
            // 
            this.mesAnoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mesAnoTextBox.Location = new System.Drawing.Point(104, 144);
            this.mesAnoTextBox.Name = "mesAnoTextBox";
            this.mesAnoTextBox.Size = new System.Drawing.Size(71, 20);
            this.mesAnoTextBox.TabIndex = 1;
            this.mesAnoTextBox.Text = "00/0000";
            this.mesAnoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.Competencia;
            // 
            // valorTextBox
            // 
            this.valorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.valorTextBox.CasasDecimais = ((byte)(2));
            this.valorTextBox.Location = new System.Drawing.Point(278, 144);
            this.valorTextBox.MaximoInteiros = 14;
            this.valorTextBox.Name = "valorTextBox";
            this.valorTextBox.Size = new System.Drawing.Size(81, 20);
            this.valorTextBox.TabIndex = 2;
            this.valorTextBox.Text = "0,00";
            this.valorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Valor:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Competência:";
            // 
            // pisosGrid
            // 
            this.pisosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pisosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.mesAnoGridColumn,
            this.valorGridColumn});
            this.pisosGrid.Location = new System.Drawing.Point(6, 19);
            this.pisosGrid.Name = "pisosGrid";
            this.pisosGrid.Size = new System.Drawing.Size(630, 108);
            this.pisosGrid.TabIndex = 0;
            this.pisosGrid.TabStop = false;
            this.pisosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.pisosGrid_LoadCellStyle);
            // 
            // mesAnoGridColumn
            // 
            this.mesAnoGridColumn.DefaultWidth = 120;
            this.mesAnoGridColumn.MappingName = null;
            this.mesAnoGridColumn.Text = "Competência";
            // 
            // valorGridColumn
            // 
            this.valorGridColumn.DefaultWidth = 120;
            this.valorGridColumn.MappingName = null;
            this.valorGridColumn.Text = "Valor";
            // 
            // pisoItensEditor
            // 
            this.pisoItensEditor.AdicionarButton = this.adicionarButton;
            this.pisoItensEditor.AlterarButton = this.alterarButton;
            this.pisoItensEditor.EstaMostrandoRegistro = false;
            this.pisoItensEditor.Grid = this.pisosGrid;
            this.pisoItensEditor.RemoverButton = this.removerButton;
            this.pisoItensEditor.TipoDadoEdicao = null;
            this.pisoItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.pisoItensEditor_Acao);
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.mesAnoRequiredFieldValidator,
            this.valorRequiredFieldValidator});
            // 
            // mesAnoRequiredFieldValidator
            // 
            this.mesAnoRequiredFieldValidator.ControlToValidate = this.mesAnoTextBox;
            this.mesAnoRequiredFieldValidator.CustomMessage = false;
            this.mesAnoRequiredFieldValidator.Enabled = true;
            this.mesAnoRequiredFieldValidator.ErrorMessage = "Campo \'Competência\' deve ser informado.";
            // 
            // valorRequiredFieldValidator
            // 
            this.valorRequiredFieldValidator.ControlToValidate = this.valorTextBox;
            this.valorRequiredFieldValidator.CustomMessage = false;
            this.valorRequiredFieldValidator.Enabled = true;
            this.valorRequiredFieldValidator.ErrorMessage = "Campo \'Valor\' deve ser informado.";
            // 
            // PisoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pisosGroupBox);
            this.MinimumSize = new System.Drawing.Size(0, 200);
            this.Name = "PisoUserControl";
            this.Size = new System.Drawing.Size(644, 200);
            this.pisosGroupBox.ResumeLayout(false);
            this.pisosGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pisosGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
