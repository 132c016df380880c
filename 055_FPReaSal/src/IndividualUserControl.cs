/*
 * Edits the salaries of one employee at a time. The record editor drives the employee grid. When
 * it shows an employee, OnMostraRegistros copies the salaries from the module's additional info
 * into a local list. The salary editor and grid work on that list. When the record is recovered,
 * OnRecuperaRegistros puts a copy of the list back into the additional info. OK does the recover
 * and save, then reads the employee again, so the codes the save produced appear in the salary
 * grid.
 */
namespace FPReaSal
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// Salary adjustments employee by employee: the list of employees and, for the one picked, his salaries, edited in
    /// the payroll's additional info of the module.
    /// </summary>
    public class IndividualUserControl : ReajusteSalarialUserControl
    {
        private IndividualRegistroEditor registroEditor;
        /// <summary>
        /// Salaries of the employee on screen. This list is replaced whenever another employee is
        /// shown and copied out on recovery.
        /// </summary>
        private List<Salario> salarios = new List<Salario>();
        private FuncionarioReaSalGrid funcionarioGrid;
        private Panel dataPanel;
        private Label funcionarioLabel;
        private Label acaoLabel;
        private WKGrid salariosGrid;
        private WKGridColumn filialGridColumn;
        private WKGridColumn dataGridColumn;
        private WKGridColumn valorGridColumn;
        private WKGridColumn reajusteGridColumn;
        private Label filialLabel;
        private Label dataLabel;
        private Label valorLabel;
        private NumericTextBox<ushort> filialTextBox;
        private DataTextBox dataTextBox;
        private WKValorTextBox valorTextBox;
        private WKButton adicionarButton;
        private WKButton alterarButton;
        private WKButton removerButton;
        private ItensEditor salarioItensEditor;
        private Button okButton;
        private Button cancelarButton;

        /// <summary>
        /// The record editor is tied both ways to the employee grid, and its show and recover
        /// events are hooked here, before any record is shown.
        /// </summary>
        public IndividualUserControl()
        {
            registroEditor = new IndividualRegistroEditor();
            InitializeComponent();
            funcionarioGrid.Editor = registroEditor;
            salarioItensEditor.TipoDadoEdicao = typeof(Salario);
            registroEditor.Grid = funcionarioGrid;
            registroEditor.MostraRegistros += OnMostraRegistros;
            registroEditor.RecuperaRegistros += OnRecuperaRegistros;
        }

        /// <summary>
        /// These overrides hand the base control this control's editor, grid, action label, buttons
        /// and data panel.
        /// </summary>
        public override RegistroEditor Editor { get { return registroEditor; } }

        public override WKGrid Grid { get { return funcionarioGrid; } }

        public override Label AcaoLabel { get { return acaoLabel; } }

        public override Button AcceptButton { get { return okButton; } }

        public override Button CancelButton { get { return cancelarButton; } }

        public override Control DataParentControl { get { return dataPanel; } }

        public IndividualRegistroEditor IndividualEditor { get { return registroEditor; } }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record of the event is used. A record that is not an employee, or one
            // with Id 0 such as a new record, leaves the name label empty.
            var funcionario = e.Registros[0].Editado as Funcionario;
            var info = funcionario?.GetInformacaoAdicional(Modulo.ModuleReaSal) as FuncionarioFolhaInformacaoAdicional;
            funcionarioLabel.Text = funcionario == null || funcionario.Id == 0 ? string.Empty : funcionario.Codigo + " - " + funcionario.Nome;
            // A copy is taken, so edits stay in this control until recovery. Without additional
            // info the list starts empty.
            salarios = info == null ? new List<Salario>() : new List<Salario>(info.GetSalarios());
            AtualizaSalarios();
            // The salary fields are reset, so nothing of the previous employee stays in them.
            salarioItensEditor.OnInclusao();
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            var funcionario = e.Registros[0].Editado as Funcionario;
            var info = funcionario?.GetInformacaoAdicional(Modulo.ModuleReaSal) as FuncionarioFolhaInformacaoAdicional;
            // Without additional info the edited salaries are not written anywhere. A new list is
            // stored, so later edits here do not reach the recovered record.
            if (info != null)
                info.Salarios = new List<Salario>(salarios);
        }

        private void AtualizaSalarios()
        {
            // The grid gets an array snapshot, so it shows a change to the list only after this
            // method runs again.
            salariosGrid.DataSource = salarios.ToArray();
            salariosGrid.Reload();
        }

        private void salarioItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            // Events whose object is not a salary are ignored.
            var salario = e.ObjetoEmEdicao as Salario;
            if (salario == null)
                return;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    filialTextBox.Valor = salario.IdFilial;
                    dataTextBox.Data = salario.Data;
                    valorTextBox.Valor = salario.Valor;
                    break;

                case TipoAcaoItensEditor.EditandoFormCarregado:
                    salario.IdFilial = filialTextBox.Valor;
                    salario.Data = dataTextBox.Data;
                    salario.Valor = valorTextBox.Valor;
                    break;

                case TipoAcaoItensEditor.Incluindo:
                    // The salary is added as the editor delivers it, with no check of branch, date
                    // or amount.
                    salarios.Add(salario);
                    AtualizaSalarios();
                    salarioItensEditor.OnInclusao();
                    break;

                case TipoAcaoItensEditor.Alterando:
                    // The altered salary is a new one (the line is a copy of the row): OK gives it a readjustment.
                    salario.CodigoReajusteSalarial = ChaveComposta.MinValue;
                    salarios[e.ItemIndex] = salario;
                    AtualizaSalarios();
                    salarioItensEditor.OnInclusao();
                    break;

                case TipoAcaoItensEditor.Removendo:
                    // Only the first matching salary is removed.
                    salarios.Remove(salario);
                    AtualizaSalarios();
                    salarioItensEditor.OnInclusao();
                    break;
            }
        }

        /// <summary>
        /// Date, salary and readjustment cells get their text here, since only the branch column
        /// has a mapping name. A readjustment code equal to ChaveComposta.MinValue shows as an
        /// empty cell.
        /// </summary>
        private void salariosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var salario = e.DataSource as Salario;
            if (e.Column == dataGridColumn)
                e.Style.Text = salario.Data.ToString("dd/MM/yyyy");
            else if (e.Column == valorGridColumn)
                e.Style.Text = StringHelper.FormatDecimalToString(salario.Valor);
            else if (e.Column == reajusteGridColumn)
                e.Style.Text = salario.CodigoReajusteSalarial == ChaveComposta.MinValue ? string.Empty : salario.CodigoReajusteSalarial.ToString();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Only an employee read from the list is saved; the empty record of inclusion is not.
            if (registroEditor.EmInclusao)
                return;
            // Recover comes before save, so the saved record carries the edits. When Grava returns
            // false nothing is reloaded.
            registroEditor.Recupera();
            if (registroEditor.Grava())
            {
                funcionarioGrid.Reload();
                // The employee is shown again as stored: his salaries with the readjustment codes the save gave them.
                registroEditor.EditaRegistros(registroEditor.FuncionarioBiz.Le(((Funcionario) registroEditor.RegistroAtual.Editado).Id));
            }
        }

        private void cancelarButton_Click(object sender, System.EventArgs e)
        {
            // Cancel saves nothing; it only returns the record editor to inclusion.
            registroEditor.OnInclusao();
        }

        protected override void Dispose(bool disposing)
        {
            // The record editor is created in the constructor and belongs to no container, so it
            // is disposed of here.
            if (disposing)
                registroEditor.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.funcionarioGrid = new FPReaSal.FuncionarioReaSalGrid();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.funcionarioLabel = new System.Windows.Forms.Label();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.salariosGrid = new WK.Windows.Forms.WKGrid();
            this.filialGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.reajusteGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.filialLabel = new System.Windows.Forms.Label();
            this.dataLabel = new System.Windows.Forms.Label();
            this.valorLabel = new System.Windows.Forms.Label();
            this.filialTextBox = new WK.Windows.Forms.NumericTextBox<ushort>();
            this.dataTextBox = new WK.Windows.Forms.DataTextBox();
            this.valorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.salarioItensEditor = new WK.Windows.Forms.ItensEditor();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.salariosGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // funcionarioGrid
            this.funcionarioGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.funcionarioGrid.Name = "funcionarioGrid";
            this.funcionarioGrid.Size = new System.Drawing.Size(330, 400);
            // dataPanel
            this.dataPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.acaoLabel, this.funcionarioLabel, this.salariosGrid, this.filialLabel, this.filialTextBox, this.dataLabel,
                this.dataTextBox, this.valorLabel, this.valorTextBox, this.adicionarButton, this.alterarButton, this.removerButton,
                this.okButton, this.cancelarButton});
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Name = "dataPanel";
            // acaoLabel
            this.acaoLabel.Location = new System.Drawing.Point(8, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(120, 16);
            // funcionarioLabel
            this.funcionarioLabel.Location = new System.Drawing.Point(8, 28);
            this.funcionarioLabel.Name = "funcionarioLabel";
            this.funcionarioLabel.Size = new System.Drawing.Size(400, 16);
            // salariosGrid
            this.salariosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
                this.filialGridColumn, this.dataGridColumn, this.valorGridColumn, this.reajusteGridColumn});
            this.salariosGrid.Location = new System.Drawing.Point(8, 50);
            this.salariosGrid.Name = "salariosGrid";
            this.salariosGrid.Size = new System.Drawing.Size(420, 160);
            this.salariosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.salariosGrid_LoadCellStyle);
            this.filialGridColumn.MappingName = "IdFilial";
            this.filialGridColumn.Text = "Filial";
            this.filialGridColumn.DefaultWidth = 60;
            this.dataGridColumn.Text = "Data";
            this.valorGridColumn.Text = "Salário";
            this.reajusteGridColumn.Text = "Reajuste";
            // filialLabel / filialTextBox
            this.filialLabel.Location = new System.Drawing.Point(8, 222);
            this.filialLabel.Size = new System.Drawing.Size(40, 16);
            this.filialLabel.Text = "Filial:";
            this.filialTextBox.Location = new System.Drawing.Point(50, 220);
            this.filialTextBox.Name = "filialTextBox";
            this.filialTextBox.Size = new System.Drawing.Size(40, 20);
            // dataLabel / dataTextBox
            this.dataLabel.Location = new System.Drawing.Point(100, 222);
            this.dataLabel.Size = new System.Drawing.Size(40, 16);
            this.dataLabel.Text = "Data:";
            this.dataTextBox.Location = new System.Drawing.Point(140, 220);
            this.dataTextBox.Name = "dataTextBox";
            this.dataTextBox.Size = new System.Drawing.Size(80, 20);
            this.dataTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.Data;
            // valorLabel / valorTextBox
            this.valorLabel.Location = new System.Drawing.Point(230, 222);
            this.valorLabel.Size = new System.Drawing.Size(50, 16);
            this.valorLabel.Text = "Salário:";
            this.valorTextBox.CasasDecimais = ((byte)(2));
            this.valorTextBox.Location = new System.Drawing.Point(282, 220);
            this.valorTextBox.Name = "valorTextBox";
            this.valorTextBox.Size = new System.Drawing.Size(90, 20);
            this.valorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // adicionarButton / alterarButton / removerButton
            this.adicionarButton.Location = new System.Drawing.Point(190, 250);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.Text = "&Adicionar";
            this.alterarButton.Location = new System.Drawing.Point(271, 250);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.Text = "A&lterar";
            this.removerButton.Location = new System.Drawing.Point(352, 250);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.Text = "&Remover";
            // salarioItensEditor
            this.salarioItensEditor.AdicionarButton = this.adicionarButton;
            this.salarioItensEditor.AlterarButton = this.alterarButton;
            this.salarioItensEditor.RemoverButton = this.removerButton;
            this.salarioItensEditor.Grid = this.salariosGrid;
            this.salarioItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.salarioItensEditor_Acao);
            // okButton / cancelarButton
            this.okButton.Location = new System.Drawing.Point(271, 290);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.cancelarButton.Location = new System.Drawing.Point(352, 290);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // IndividualUserControl
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.funcionarioGrid);
            this.Name = "IndividualUserControl";
            this.Size = new System.Drawing.Size(780, 400);
            ((System.ComponentModel.ISupportInitialize)(this.salariosGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
