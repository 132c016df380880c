/*
 * Edits the profit-distribution values of one employee for one calendar year. Typing a four-digit
 * year unlocks the employee box. Picking an employee loads the saved record for that year, or
 * starts a new one, adds the values taken from payroll, and passes it to the record editor, whose
 * MostraRegistros callback fills the grid. Rows are added, changed and removed through the items
 * editor against the working list in Valores. Validators check each row against the year and the
 * movement periods. OK copies that list back into the record, saves it and resets the screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using WK;
using WK.Windows.Forms.Validators;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Configurations;

namespace FPDistLucros
{
    public sealed class EmpregadoUserControl : LancamentosBaseUserControl
    {
        private WK.Windows.Forms.Validators.FormValidator valoresFormValidator;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn nomeGridColumn;
        private WK.Windows.Forms.WKGridColumn competenciaGridColumn;
        private WK.Windows.Forms.WKGridColumn valorGridColumn;
        private WK.Windows.Forms.ItensEditor valoresItensEditor;
        private WK.Windows.Forms.Validators.CustomValidator periodosCustomValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator valorRequiredFieldValidator;
        private WK.Windows.Forms.Validators.FormValidator distribuicaoFormValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator empregadoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator competenciaRequiredFieldValidator;
        private WK.Windows.Forms.DataTextBox competenciaTextBox;
        private WK.Windows.Forms.WKValorTextBox valorTextBox;
        private WK.Windows.Forms.WKButton adicionarButton;
        private WK.Windows.Forms.WKButton alterarButton;
        private WK.Windows.Forms.WKGrid valoresGrid;
        private WK.Windows.Forms.WKButton removerButton;
        private WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
        private System.Windows.Forms.Label labelDescricaoNome;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Label labelFuncionario;
        private WK.Windows.Forms.DataTextBox dataAdmissaoTextBox;
        private System.Windows.Forms.Label labelDataAdmissao;
        private System.Windows.Forms.GroupBox valoresGroupBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelIndividual;
        private WK.Windows.Forms.WKTextBox anoTextBox;
        private System.Windows.Forms.Label label34;
        private WK.Windows.Forms.WKGridColumn tipoGridColumn;

        /// <summary>
        /// Created only at run time, in the constructor's non-design branch; the Editor property
        /// returns it, so it is null inside the designer.
        /// </summary>
        private readonly DistribuicaoRegistroEditor editor;

        private void InitializeComponent()
        {
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nomeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.labelDescricaoNome = new System.Windows.Forms.Label();
            this.labelFuncionario = new System.Windows.Forms.Label();
            this.dataAdmissaoTextBox = new WK.Windows.Forms.DataTextBox();
            this.labelDataAdmissao = new System.Windows.Forms.Label();
            this.valoresGroupBox = new System.Windows.Forms.GroupBox();
            this.valorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.competenciaTextBox = new WK.Windows.Forms.DataTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.valoresGrid = new WK.Windows.Forms.WKGrid();
            this.competenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.anoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.valoresFormValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.competenciaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.valorRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.periodosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.valoresItensEditor = new WK.Windows.Forms.ItensEditor();
            this.distribuicaoFormValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.empregadoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.panelIndividual = new System.Windows.Forms.Panel();
            this.valoresGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valoresGrid)).BeginInit();
            this.panelIndividual.SuspendLayout();
            this.SuspendLayout();
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // nomeGridColumn
            // 
            this.nomeGridColumn.DefaultWidth = 400;
            this.nomeGridColumn.MappingName = null;
            this.nomeGridColumn.Text = "Nome";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(796, 632);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarButton.Location = new System.Drawing.Point(876, 632);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 8;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // funcionarioTextBox
            // 
            this.funcionarioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.funcionarioTextBox.DescricaoLabel = this.labelDescricaoNome;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(104, 38);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(72, 20);
            this.funcionarioTextBox.TabIndex = 1;
            this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
            // 
            // labelDescricaoNome
            // 
            this.labelDescricaoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescricaoNome.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDescricaoNome.Location = new System.Drawing.Point(186, 45);
            this.labelDescricaoNome.Name = "labelDescricaoNome";
            this.labelDescricaoNome.Size = new System.Drawing.Size(536, 13);
            this.labelDescricaoNome.TabIndex = 3;
            // 
            // labelFuncionario
            // 
            this.labelFuncionario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFuncionario.AutoSize = true;
            this.labelFuncionario.Location = new System.Drawing.Point(11, 45);
            this.labelFuncionario.Name = "labelFuncionario";
            this.labelFuncionario.Size = new System.Drawing.Size(64, 13);
            this.labelFuncionario.TabIndex = 1;
            this.labelFuncionario.Text = "Empregado:";
            // 
            // dataAdmissaoTextBox
            // 
            this.dataAdmissaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataAdmissaoTextBox.Location = new System.Drawing.Point(848, 38);
            this.dataAdmissaoTextBox.Name = "dataAdmissaoTextBox";
            this.dataAdmissaoTextBox.ReadOnly = true;
            this.dataAdmissaoTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataAdmissaoTextBox.TabIndex = 5;
            this.dataAdmissaoTextBox.TabStop = false;
            this.dataAdmissaoTextBox.Text = "00/00/0000";
            // 
            // labelDataAdmissao
            // 
            this.labelDataAdmissao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDataAdmissao.AutoSize = true;
            this.labelDataAdmissao.Location = new System.Drawing.Point(732, 45);
            this.labelDataAdmissao.Name = "labelDataAdmissao";
            this.labelDataAdmissao.Size = new System.Drawing.Size(80, 13);
            this.labelDataAdmissao.TabIndex = 4;
            this.labelDataAdmissao.Text = "Data admissão:";
            // 
            // valoresGroupBox
            // 
            this.valoresGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.valoresGroupBox.Controls.Add(this.valorTextBox);
            this.valoresGroupBox.Controls.Add(this.label7);
            this.valoresGroupBox.Controls.Add(this.competenciaTextBox);
            this.valoresGroupBox.Controls.Add(this.label3);
            this.valoresGroupBox.Controls.Add(this.adicionarButton);
            this.valoresGroupBox.Controls.Add(this.alterarButton);
            this.valoresGroupBox.Controls.Add(this.removerButton);
            this.valoresGroupBox.Controls.Add(this.valoresGrid);
            this.valoresGroupBox.Location = new System.Drawing.Point(1, 70);
            this.valoresGroupBox.Name = "valoresGroupBox";
            this.valoresGroupBox.Size = new System.Drawing.Size(950, 555);
            this.valoresGroupBox.TabIndex = 6;
            this.valoresGroupBox.TabStop = false;
            this.valoresGroupBox.Text = "Distribuição de Lucros";
            // 
            // valorTextBox
            // 
            this.valorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.valorTextBox.CasasDecimais = ((byte)(2));
            this.valorTextBox.Location = new System.Drawing.Point(103, 494);
            this.valorTextBox.MaximoInteiros = 14;
            this.valorTextBox.Name = "valorTextBox";
            this.valorTextBox.Size = new System.Drawing.Size(116, 20);
            this.valorTextBox.TabIndex = 4;
            this.valorTextBox.Text = "0,00";
            this.valorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 501);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Valor:";
            // 
            // competenciaTextBox
            // 
            this.competenciaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.competenciaTextBox.Location = new System.Drawing.Point(103, 468);
            this.competenciaTextBox.Name = "competenciaTextBox";
            this.competenciaTextBox.Size = new System.Drawing.Size(72, 20);
            this.competenciaTextBox.TabIndex = 2;
            this.competenciaTextBox.Text = "00/0000";
            this.competenciaTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 475);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Competência:";
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(707, 526);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 5;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(788, 526);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 6;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(869, 526);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 7;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // valoresGrid
            // 
            this.valoresGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.valoresGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.competenciaGridColumn,
            this.valorGridColumn,
            this.tipoGridColumn});
            this.valoresGrid.Location = new System.Drawing.Point(3, 18);
            this.valoresGrid.Name = "valoresGrid";
            this.valoresGrid.Size = new System.Drawing.Size(941, 444);
            this.valoresGrid.TabIndex = 0;
            this.valoresGrid.TabStop = false;
            this.valoresGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.valoresGrid_LoadCellStyle);
            // 
            // competenciaGridColumn
            // 
            this.competenciaGridColumn.DefaultWidth = 120;
            this.competenciaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.competenciaGridColumn.MappingName = null;
            this.competenciaGridColumn.Text = "Competência";
            // 
            // valorGridColumn
            // 
            this.valorGridColumn.DefaultWidth = 120;
            this.valorGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorGridColumn.MappingName = null;
            this.valorGridColumn.Text = "Valor";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 120;
            this.tipoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.tipoGridColumn.MappingName = null;
            this.tipoGridColumn.Text = "Origem";
            // 
            // anoTextBox
            // 
            this.anoTextBox.Location = new System.Drawing.Point(104, 12);
            this.anoTextBox.MaxLength = 4;
            this.anoTextBox.Name = "anoTextBox";
            this.anoTextBox.Numerico = true;
            this.anoTextBox.Size = new System.Drawing.Size(46, 20);
            this.anoTextBox.TabIndex = 0;
            this.anoTextBox.TextChanged += new System.EventHandler(this.anoTextBox_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(11, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(82, 13);
            this.label34.TabIndex = 9;
            this.label34.Text = "Ano Calendário:";
            // 
            // valoresFormValidator
            // 
            this.valoresFormValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.competenciaRequiredFieldValidator,
            this.valorRequiredFieldValidator,
            this.periodosCustomValidator});
            // 
            // competenciaRequiredFieldValidator
            // 
            this.competenciaRequiredFieldValidator.ControlToValidate = this.competenciaTextBox;
            this.competenciaRequiredFieldValidator.CustomMessage = false;
            this.competenciaRequiredFieldValidator.Enabled = true;
            this.competenciaRequiredFieldValidator.ErrorMessage = "O campo 'Competência' deve ser informado.";
            // 
            // valorRequiredFieldValidator
            // 
            this.valorRequiredFieldValidator.ControlToValidate = this.valorTextBox;
            this.valorRequiredFieldValidator.CustomMessage = false;
            this.valorRequiredFieldValidator.Enabled = true;
            this.valorRequiredFieldValidator.ErrorMessage = "O campo 'Valor' deve ser informado.";
            // 
            // periodosCustomValidator
            // 
            this.periodosCustomValidator.ControlToValidate = this.competenciaTextBox;
            this.periodosCustomValidator.CustomMessage = false;
            this.periodosCustomValidator.Enabled = true;
            this.periodosCustomValidator.ErrorMessage = null;
            this.periodosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.periodosCustomValidator_CustomValidation);
            // 
            // valoresItensEditor
            // 
            this.valoresItensEditor.AdicionarButton = this.adicionarButton;
            this.valoresItensEditor.AlterarButton = this.alterarButton;
            this.valoresItensEditor.Grid = this.valoresGrid;
            this.valoresItensEditor.RemoverButton = this.removerButton;
            this.valoresItensEditor.TipoDadoEdicao = null;
            this.valoresItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.valoresItensEditor_Acao);
            // 
            // distribuicaoFormValidator
            // 
            this.distribuicaoFormValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.empregadoRequiredFieldValidator});
            // 
            // empregadoRequiredFieldValidator
            // 
            this.empregadoRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
            this.empregadoRequiredFieldValidator.CustomMessage = false;
            this.empregadoRequiredFieldValidator.Enabled = true;
            this.empregadoRequiredFieldValidator.ErrorMessage = "O campo 'Empregado' deve ser informado.";
            // 
            // panelIndividual
            // 
            this.panelIndividual.AutoScroll = true;
            this.panelIndividual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelIndividual.Controls.Add(this.anoTextBox);
            this.panelIndividual.Controls.Add(this.valoresGroupBox);
            this.panelIndividual.Controls.Add(this.labelDataAdmissao);
            this.panelIndividual.Controls.Add(this.dataAdmissaoTextBox);
            this.panelIndividual.Controls.Add(this.labelDescricaoNome);
            this.panelIndividual.Controls.Add(this.labelFuncionario);
            this.panelIndividual.Controls.Add(this.funcionarioTextBox);
            this.panelIndividual.Controls.Add(this.cancelarButton);
            this.panelIndividual.Controls.Add(this.okButton);
            this.panelIndividual.Controls.Add(this.label34);
            this.panelIndividual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIndividual.Location = new System.Drawing.Point(0, 0);
            this.panelIndividual.MinimumSize = new System.Drawing.Size(0, 500);
            this.panelIndividual.Name = "panelIndividual";
            this.panelIndividual.Size = new System.Drawing.Size(958, 662);
            this.panelIndividual.TabIndex = 0;
            // 
            // EmpregadoUserControl
            // 
            this.Controls.Add(this.panelIndividual);
            this.Name = "EmpregadoUserControl";
            this.Size = new System.Drawing.Size(958, 662);
            this.valoresGroupBox.ResumeLayout(false);
            this.valoresGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valoresGrid)).EndInit();
            this.panelIndividual.ResumeLayout(false);
            this.panelIndividual.PerformLayout();
            this.ResumeLayout(false);
        }

        public EmpregadoUserControl()
        {
            InitializeComponent();

            // Hooks the editor events and creates the editor only outside the designer, so
            // designer instances do not reach the business layer.
            if (!this.DesignMode)
            {
                this.editor = new DistribuicaoRegistroEditor();
                // The items editor instantiates this type when a new row is started, so grid rows
                // are always DistribuicaoLucrosValor.
                valoresItensEditor.TipoDadoEdicao = typeof(DistribuicaoLucrosValor);

                this.Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(OnMostraRegistros);
                this.Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnRecuperaRegistros);
                this.Editor.RegistrosExcluidos += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);

                // Builds the label from the screen description of Funcionario, with its first
                // letter capitalised and a colon appended.
                this.labelFuncionario.Text = string.Concat(WK.StringHelper.FirstCharToUpper(WK.Radar.Objetos.Funcionario.DescricaoTela), ":");

                // When a company is initialised, the screen is reset so no record of the previous
                // company stays visible.
                WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(this.OnInicializouEmpresa);
            }

            OnLimpaCampos();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removal works with fresh delegate instances because delegates compare equal when
                // they have the same target and method.
                this.Editor.MostraRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnMostraRegistros);
                this.Editor.RecuperaRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnRecuperaRegistros);
                this.Editor.RegistrosExcluidos -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);

                WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(this.OnInicializouEmpresa);

                this.editor?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the screen to its empty state: no year, a read-only empty employee box, no
        /// values, and the editor in inclusion mode.
        /// </summary>
        public void LimpaCampos()
        {
            anoTextBox.Clear();

            // The employee box stays locked until anoTextBox_TextChanged sees a four-character
            // year.
            this.funcionarioTextBox.ReadOnly = true;
            this.funcionarioTextBox.Clear();

            this.SetValores(new DistribuicaoLucrosValor[0]);

            this.Editor.OnInclusao();
        }

        protected override bool OnLimpaCampos()
        {
            LimpaCampos();

            return base.OnLimpaCampos();
        }

        private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
        {
            OnLimpaCampos();
        }

        public override DistribuicaoRegistroEditor Editor
        {
            get { return this.editor; }
        }

        public override Button AcceptButton
        {
            get { return this.okButton; }
        }

        public override Button CancelButton
        {
            get { return this.cancelarButton; }
        }

        public override Control DataParentControl
        {
            get { return panelIndividual; }
        }

        public WK.Windows.Forms.WKGrid Grid
        {
            get { return this.valoresGrid; }
        }

        /// <summary>
        /// Replaces the working list with a list built from the given values and shows it in the
        /// grid as an array snapshot. Because the grid holds that snapshot, every change to Valores
        /// must be passed back through here to appear. The call also returns the items editor to
        /// inclusion mode, clearing any row selection.
        /// </summary>
        private void SetValores(System.Collections.Generic.IEnumerable<DistribuicaoLucrosValor> valores)
        {
            this.Valores = WK.CollectionHelper.CloneGenericList<DistribuicaoLucrosValor>(valores);

            this.valoresGrid.DataSource = this.Valores.ToArray();
            this.valoresGrid.Reload();

            this.valoresItensEditor.OnInclusao();
        }

        private void OnRegistrosExcluidos(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            LimpaCampos();
        }

        /// <summary>
        /// Before saving, writes the working list into the edited copy of the first selected
        /// record. The screen edits one record at a time, so only index 0 is used.
        /// </summary>
        public void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            DistribuicaoLucros distribuicao = this.Editor.Selecionados[0].Editado as DistribuicaoLucros;

            distribuicao.SetValores(this.Valores);
        }

        /// <summary>
        /// Shows a record by filling the admission date and the grid from the record's initial
        /// state. A missing employee gives DateTime.MinValue for the date. In inclusion mode the
        /// year and employee are cleared and focus moves to the year box. Otherwise the employee
        /// box is editable.
        /// </summary>
        public void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            DistribuicaoLucros distribuicao = e.Registros[0].Inicial as DistribuicaoLucros;

            this.dataAdmissaoTextBox.Data = this.funcionarioTextBox.FuncionarioSelecionado?.DataAdmissao ?? DateTime.MinValue;

            this.SetValores(distribuicao.GetValores());

            this.funcionarioTextBox.ReadOnly = this.Editor.EmInclusao;

            if (this.Editor.EmInclusao)
            {
                anoTextBox.Clear();
                this.funcionarioTextBox.Clear();
            }

            WK.Windows.Forms.DataForm form = this.FindForm() as WK.Windows.Forms.DataForm;

            if (form != null && this.Editor.EmInclusao)
            {
                form.SetFocusIn(this.anoTextBox);
            }
        }

        /// <summary>
        /// Saves only when an employee is filled in and VerificaFuncionario accepts it. Recupera
        /// runs before Grava, so the screen values are gathered into the record before it is
        /// written. The editor is then reset.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.distribuicaoFormValidator.IsValid && VerificaFuncionario())
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    this.Editor.Recupera();
                    this.Editor.Grava();

                    this.Editor.OnInclusao();
                    valoresItensEditor.OnInclusao();

                    OnLimpaCampos();
                }
                finally
                {
                    // In finally so the normal cursor comes back even when gathering or saving
                    // throws.
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this control.
            Application.Exit();
        }

        /// <summary>
        /// Loads the record for the chosen year and employee. It skips notifications raised while
        /// the editor is showing a record, such as the Clear call in OnMostraRegistros, so showing
        /// a record does not load it again.
        /// </summary>
        private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (this.Editor.EstaMostrandoRegistro)
            {
                return;
            }

            this.dataAdmissaoTextBox.Data = this.funcionarioTextBox.FuncionarioSelecionado?.DataAdmissao ?? DateTime.MinValue;

            // Both a year and an employee are needed. For example, year "2024" with an employee
            // selected goes on to load, while an empty year stops here.
            if (string.IsNullOrEmpty(this.anoTextBox.Text) || this.funcionarioTextBox.FuncionarioSelecionado == null)
            {
                return;
            }

            ushort ano = ushort.Parse(this.anoTextBox.Text);

            // Uses the stored record for this year and employee, or a new one keyed by the same
            // pair when none exists.
            DistribuicaoLucros distribuicao = this.Editor.DistribuicaoBiz.Le(ano, this.funcionarioTextBox.IdFuncionario) ?? new DistribuicaoLucros() { IdFuncionario = this.funcionarioTextBox.IdFuncionario, Ano = ano };

            using (ContextoDIRF bizDIRF = new ContextoDIRF(WK.Radar.RadarInstance.EmpresaAtual, ano, 0))
            {
                // The payroll-derived values for this employee and year are added to the record on
                // every employee change, before it is handed to the editor.
                distribuicao.AdicionaValor(bizDIRF.GetValoresDistribuicaoLucrosFolha(distribuicao.IdFuncionario));
            }

            this.Editor.EditaRegistros(new DistribuicaoLucros[] { distribuicao });
        }

        /// <summary>
        /// Bridges the items editor and the input fields. Editando copies the selected row into the
        /// fields. EditandoFormCarregado copies the fields back into the row. Incluindo and
        /// Alterando validate the row and store it. Removendo drops it. Each storing path refreshes
        /// the grid through SetValores.
        /// </summary>
        private void valoresItensEditor_Acao(object source, WK.Windows.Forms.ItensEditorEventArgs e)
        {
            DistribuicaoLucrosValor valor = (DistribuicaoLucrosValor)e.ObjetoEmEdicao;

            if (valor == null)
            {
                return;
            }

            switch (e.Acao)
            {
                case WK.Windows.Forms.TipoAcaoItensEditor.Editando:
                    
                    this.competenciaTextBox.MesAno = valor.MesAno;
                    this.valorTextBox.Valor = valor.Valor;

                    // Rows whose TipoValor is Folha come from payroll and can only be viewed;
                    // their Alterar and Remover actions are disabled.
                    this.valoresItensEditor.PodeAlterar = valor.TipoValor != TipoDistribuicaoValor.Folha;
                    this.valoresItensEditor.PodeRemover = valor.TipoValor != TipoDistribuicaoValor.Folha;

                    // Focus moves to the competence field only when a button started the edit, not
                    // when a grid click did.
                    if (e.ControleOrigem is Button)
                    {
                        this.competenciaTextBox.Focus();
                    }

                    break;
                case WK.Windows.Forms.TipoAcaoItensEditor.EditandoFormCarregado:
                    
                    valor.MesAno = this.competenciaTextBox.MesAno;
                    valor.Valor = this.valorTextBox.Valor;
                           
                    // Edited rows become Manual unless they are Folha, which keeps payroll rows
                    // marked as such.
                    if (valor.TipoValor != TipoDistribuicaoValor.Folha)
                    {
                        valor.TipoValor = TipoDistribuicaoValor.Manual;
                    }

                    break;
                case WK.Windows.Forms.TipoAcaoItensEditor.Incluindo:
                case WK.Windows.Forms.TipoAcaoItensEditor.Alterando:
                    
                    try
                    {
                        if (this.valoresFormValidator.IsValid)
                        {
                            if (e.Acao == WK.Windows.Forms.TipoAcaoItensEditor.Incluindo)
                            {
                                this.Valores.Add(valor);
                            }
                            else
                            {
                                // For Alterando, ItemIndex selects the row to replace in the
                                // working list.
                                this.Valores[e.ItemIndex] = valor;
                            }

                            this.SetValores(this.Valores);

                            if (e.Acao == WK.Windows.Forms.TipoAcaoItensEditor.Incluindo)
                            {
                                // Scrolls to the last row, where a newly added value appears.
                                this.valoresGrid.GridControl.ScrollCellInView(this.valoresGrid.RowCount, 1);
                            }
                        }
                    }
                    catch (WK.WKConsistenciaException consistencia)
                    {
                        ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox(consistencia.Message, "Radar Folha", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                    }
                    
                    break;
                case WK.Windows.Forms.TipoAcaoItensEditor.Removendo:
                    
                    try
                    {
                        if (this.valoresFormValidator.IsValid)
                        {
                            this.Valores.Remove(valor);
                        }
                    }
                    catch (WK.WKConsistenciaException consistencia)
                    {
                        ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox(consistencia.Message, "Radar Folha", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                    }

                    // Refreshes the grid from the working list even when validation blocked the
                    // removal.
                    this.SetValores(Valores);

                    break;
            }
        }

        /// <summary>
        /// Supplies the cell text from each row object. Cells whose data source is not a
        /// DistribuicaoLucrosValor are left untouched. The Origem column shows the enum description
        /// of TipoValor.
        /// </summary>
        private void valoresGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e)
        {
            DistribuicaoLucrosValor valores = e.DataSource as DistribuicaoLucrosValor;

            if (valores == null)
            {
                return;
            }

            if (e.Column == this.competenciaGridColumn)
            {
                e.Style.Text = valores.MesAno.ToString();
            }
            else if (e.Column == this.valorGridColumn)
            {
                e.Style.Text = WK.StringHelper.FormatDecimalToString(valores.Valor);
            }
            else if (e.Column == this.tipoGridColumn)
            {
                e.Style.Text = WK.EnumHelper.GetDescricao<TipoDistribuicaoValor>(valores.TipoValor);
            }
        }

        /// <summary>
        /// Returns an empty string when the employee passes: vínculo 80 with categoria 11 or 5 (05
        /// is the integer 5). Otherwise it returns a phrase naming the first field that fails. For
        /// example, vínculo 30 gives "vínculo '30'", and vínculo 80 with categoria 7 gives
        /// "categoria '7'".
        /// </summary>
        private string TemDistribuicaoLucros(WK.Radar.Objetos.Funcionario funcionario)
        {
            if (funcionario.CodigoVinculo != 80)
            {
                return string.Format("vínculo '{0}'", funcionario.CodigoVinculo);
            }
            else if (funcionario.CodigoCategoria != 11 && funcionario.CodigoCategoria != 05)
            {
                return string.Format("categoria '{0}'", funcionario.CodigoCategoria);
            }

            return string.Empty;
        }

        /// <summary>
        /// Applies the checks in order and reports only the first failure. The year must parse and
        /// the competence must fall in that year; for example, year 2024 with competence 12/2023
        /// fails here. When CriticarPeriodoLancamentos is on, a new row must lie between
        /// InicioMovimentacao and TerminoMovimentacao and after BloquearAte. A changed row only
        /// needs to be after BloquearAte.
        /// </summary>
        private void periodosCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            // The value fields stay editable while the year box is empty, so a missing or
            // unreadable year is reported as a validation error.
            ushort ano;

            if (!ushort.TryParse(this.anoTextBox.Text, out ano))
            {
                e.IsValid = false;
                e.ErrorMessage = "O campo 'Ano Calendário' deve ser informado.";

                return;
            }

            if (this.competenciaTextBox.MesAno.Ano != ano)
            {
                e.IsValid = false;
                e.ErrorMessage = "Competência informada deve pertencer ao ano informado.";

                return;
            }

            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos)
            {
                if (this.valoresItensEditor.EmInclusao)
                {
                    if (this.competenciaTextBox.MesAno < this.Periodos.InicioMovimentacao)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format("O campo 'Competência' deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", this.Periodos.InicioMovimentacao);

                        return;
                    }
                    else if (this.competenciaTextBox.MesAno > this.Periodos.TerminoMovimentacao)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format("O campo 'Competência' deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", this.Periodos.TerminoMovimentacao);

                        return;
                    }
                    else if (this.competenciaTextBox.MesAno <= this.Periodos.BloquearAte)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format("O campo 'Competência' deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", this.Periodos.BloquearAte);

                        return;
                    }
                }
                else if (this.competenciaTextBox.MesAno <= this.Periodos.BloquearAte)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(string.Format("Não é permitido alterar valores de distribuição de lucros com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", this.Periodos.BloquearAte));

                    return;
                }
            }
        }

        /// <summary>
        /// Decides whether saving may go on. A record that already had values passes. Otherwise an
        /// employee failing TemDistribuicaoLucros is saved only if the user answers Yes to the
        /// confirmation.
        /// </summary>
        private bool VerificaFuncionario()
        {
            if ((this.Editor.Selecionados[0].Inicial as DistribuicaoLucros).TemValores())
            {
                return true;
            }

            string inconsistencia = TemDistribuicaoLucros(this.funcionarioTextBox.FuncionarioSelecionado);

            if (inconsistencia == string.Empty)
            {
                return true;
            }

            DialogResult confirmacao = MessageBox.Show(WK.Radar.Objetos.Funcionario.DescricaoTelaUpper + " com " + inconsistencia + " não possui direito a valores de distribuição de lucros."
                                                       + "\n\n" + "Deseja continuar?", "Confirmação de inclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            return confirmacao == DialogResult.Yes;
        }

        /// <summary>
        /// Any change to the year discards the chosen employee and the working values, because they
        /// belong to the previous year. The employee box unlocks only at exactly four characters:
        /// "202" keeps it read-only, while "2024" unlocks it.
        /// </summary>
        private void anoTextBox_TextChanged(object sender, EventArgs e)
        {
            this.funcionarioTextBox.ReadOnly = string.IsNullOrEmpty(this.anoTextBox.Text) || this.anoTextBox.Text.Length != 4;
            this.funcionarioTextBox.Clear();

            this.SetValores(new DistribuicaoLucrosValor[0]);
        }
    }
}
