/*
 * Edits the classes of a state wage floor and the monthly values of one class at a time.
 * SetDataSource copies the floor's classes into a working list. The grid, the description and CBO
 * fields and classeItensEditor act on that list. The class picked for editing hands its values to
 * pisoUserControl. GetClasses writes those values back into that class before returning the list,
 * so callers get the values as they stand in the panel.
 */
namespace DFPiso
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// The classes of a state wage floor: a list of classes (description and CBOs) and, below it, the
    /// monthly values of the class being edited.
    /// </summary>
    public class ClasseUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Working list of classes. The grid only ever gets a copy of it, so this list, not the
        /// grid, is what GetClasses returns.
        /// </summary>
        private List<PisoEstadualClasse> classes = new List<PisoEstadualClasse>();
        /// <summary>
        /// Class whose values pisoUserControl shows, or null while nothing is being edited.
        /// GetClasses copies the panel's values into it only when it is set.
        /// </summary>
        private PisoEstadualClasse classeEmEdicao;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox classesGroupBox;
        private WKGrid classesGrid;
        private WKGridColumn descricaoGridColumn;
        private WKGridColumn cbosGridColumn;
        private System.Windows.Forms.Label descricaoLabel;
        private WKTextBox descricaoTextBox;
        private System.Windows.Forms.Label cbosLabel;
        private WKTextBox cbosTextBox;
        private WKButton adicionarButton;
        private WKButton alterarButton;
        private WKButton removerButton;
        private ItensEditor classeItensEditor;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
        private PisoUserControl pisoUserControl;

        public ClasseUserControl()
        {
            InitializeComponent();
            classeItensEditor.TipoDadoEdicao = typeof (PisoEstadualClasse);
        }

        public void SetDataSource(PisoEstadual pisoEstadual)
        {
            // A null floor gives an empty list. The list is a new one, so adding or removing
            // classes here leaves the source collection as it was.
            classes = new List<PisoEstadualClasse>(pisoEstadual == null ? new PisoEstadualClasse[0] : pisoEstadual.GetClasses());
            RecarregaGrid();
            LimpaCampos();
        }

        /// <summary>The classes as edited, the values of the class being edited included.</summary>
        public PisoEstadualClasse[] GetClasses()
        {
            // Values typed in the values panel live there until now, so without this step the
            // returned class would lack them.
            if (classeEmEdicao != null)
                classeEmEdicao.SetValores(pisoUserControl.GetPisos());

            return classes.ToArray();
        }

        public void OnInclusao()
        {
            LimpaCampos();
        }

        /// <summary>
        /// Returns the control to inclusion. The reference is cleared first, so a later GetClasses
        /// never copies the emptied panel into a class.
        /// </summary>
        private void LimpaCampos()
        {
            classeEmEdicao = null;
            descricaoTextBox.Text = string.Empty;
            cbosTextBox.Text = string.Empty;
            pisoUserControl.SetDataSource(null);
            pisoUserControl.LimpaCampos();
            classeItensEditor.OnInclusao();
        }

        private void RecarregaGrid()
        {
            // Begin/EndUpdate make the grid repaint once for the whole reload, not once per row.
            classesGrid.GridControl.BeginUpdate();
            classesGrid.DataSource = new ArrayList(classes);
            classesGrid.Reload();
            classesGrid.GridControl.EndUpdate();
        }

        /// <summary>
        /// Events whose object is not a class are ignored.
        /// </summary>
        private void classeItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            var classe = e.ObjetoEmEdicao as PisoEstadualClasse;
            if (classe == null)
                return;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    classeEmEdicao = classe;
                    descricaoTextBox.Text = classe.Descricao;
                    cbosTextBox.Text = classe.Cbos;
                    pisoUserControl.SetDataSource(classe);
                    break;

                case TipoAcaoItensEditor.EditandoFormCarregado:
                    // Text is trimmed before it is stored, so a description of only spaces ends up
                    // empty.
                    classe.Descricao = descricaoTextBox.Text.Trim();
                    classe.Cbos = cbosTextBox.Text.Trim();
                    classe.SetValores(pisoUserControl.GetPisos());
                    break;

                case TipoAcaoItensEditor.Incluindo:
                    // The validator only requires the description. When it fails nothing is added
                    // and the fields keep what was typed.
                    if (formValidator.IsValid)
                    {
                        classes.Add(classe);
                        RecarregaGrid();
                        LimpaCampos();
                    }
                    break;

                case TipoAcaoItensEditor.Alterando:
                    if (formValidator.IsValid)
                    {
                        // The row is replaced by its grid index, so the grid order must match the
                        // list order, which RecarregaGrid keeps.
                        classes[e.ItemIndex] = classe;
                        RecarregaGrid();
                        LimpaCampos();
                    }
                    break;

                case TipoAcaoItensEditor.Removendo:
                    // No validation on removal. List.Remove drops only the first matching class
                    // and does nothing if none matches.
                    classes.Remove(classe);
                    RecarregaGrid();
                    LimpaCampos();
                    break;
            }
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
        /// Designer layout. It ties classeItensEditor to the grid and the three buttons and routes
        /// its Acao event to the handler above. It makes the description a required field.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.classesGroupBox = new System.Windows.Forms.GroupBox();
            this.classesGrid = new WK.Windows.Forms.WKGrid();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.cbosGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoLabel = new System.Windows.Forms.Label();
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.cbosLabel = new System.Windows.Forms.Label();
            this.cbosTextBox = new WK.Windows.Forms.WKTextBox();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.classeItensEditor = new WK.Windows.Forms.ItensEditor();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.pisoUserControl = new DFPiso.PisoUserControl();
            this.classesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // classesGroupBox
            // 
            this.classesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.classesGroupBox.Controls.Add(this.classesGrid);
            this.classesGroupBox.Controls.Add(this.descricaoLabel);
            this.classesGroupBox.Controls.Add(this.descricaoTextBox);
            this.classesGroupBox.Controls.Add(this.cbosLabel);
            this.classesGroupBox.Controls.Add(this.cbosTextBox);
            this.classesGroupBox.Controls.Add(this.adicionarButton);
            this.classesGroupBox.Controls.Add(this.alterarButton);
            this.classesGroupBox.Controls.Add(this.removerButton);
            this.classesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.classesGroupBox.Name = "classesGroupBox";
            this.classesGroupBox.Size = new System.Drawing.Size(897, 230);
            this.classesGroupBox.TabIndex = 0;
            this.classesGroupBox.TabStop = false;
            this.classesGroupBox.Text = "Classes";
            // 
            // classesGrid
            // 
            this.classesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.classesGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.descricaoGridColumn,
            this.cbosGridColumn});
            this.classesGrid.Location = new System.Drawing.Point(6, 19);
            this.classesGrid.Name = "classesGrid";
            this.classesGrid.Size = new System.Drawing.Size(885, 120);
            this.classesGrid.TabIndex = 0;
            this.classesGrid.TabStop = false;
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 300;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // cbosGridColumn
            // 
            this.cbosGridColumn.DefaultWidth = 350;
            this.cbosGridColumn.MappingName = "Cbos";
            this.cbosGridColumn.Text = "CBOs";
            // 
            // descricaoLabel
            // 
            this.descricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.descricaoLabel.AutoSize = true;
            this.descricaoLabel.Location = new System.Drawing.Point(13, 151);
            this.descricaoLabel.Name = "descricaoLabel";
            this.descricaoLabel.Size = new System.Drawing.Size(58, 13);
            this.descricaoLabel.TabIndex = 1;
            this.descricaoLabel.Text = "Descrição:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.descricaoTextBox.Location = new System.Drawing.Point(104, 148);
            this.descricaoTextBox.MaxLength = 100;
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(400, 20);
            this.descricaoTextBox.TabIndex = 2;
            // 
            // cbosLabel
            // 
            this.cbosLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbosLabel.AutoSize = true;
            this.cbosLabel.Location = new System.Drawing.Point(13, 177);
            this.cbosLabel.Name = "cbosLabel";
            this.cbosLabel.Size = new System.Drawing.Size(37, 13);
            this.cbosLabel.TabIndex = 3;
            this.cbosLabel.Text = "CBOs:";
            // 
            // cbosTextBox
            // 
            this.cbosTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbosTextBox.Location = new System.Drawing.Point(104, 174);
            this.cbosTextBox.Name = "cbosTextBox";
            this.cbosTextBox.Size = new System.Drawing.Size(400, 20);
            this.cbosTextBox.TabIndex = 4;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(654, 201);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 5;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(735, 201);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 6;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(816, 201);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 7;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // classeItensEditor
            // 
            this.classeItensEditor.AdicionarButton = this.adicionarButton;
            this.classeItensEditor.AlterarButton = this.alterarButton;
            this.classeItensEditor.Grid = this.classesGrid;
            this.classeItensEditor.RemoverButton = this.removerButton;
            this.classeItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.classeItensEditor_Acao);
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.descricaoRequiredFieldValidator});
            // 
            // descricaoRequiredFieldValidator
            // 
            this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
            this.descricaoRequiredFieldValidator.ErrorMessage = "Campo \'Descrição\' da classe deve ser informado.";
            // 
            // pisoUserControl
            // 
            this.pisoUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pisoUserControl.Location = new System.Drawing.Point(0, 236);
            this.pisoUserControl.Name = "pisoUserControl";
            this.pisoUserControl.Size = new System.Drawing.Size(897, 340);
            this.pisoUserControl.TabIndex = 1;
            // 
            // ClasseUserControl
            // 
            this.Controls.Add(this.pisoUserControl);
            this.Controls.Add(this.classesGroupBox);
            this.Name = "ClasseUserControl";
            this.Size = new System.Drawing.Size(897, 576);
            this.classesGroupBox.ResumeLayout(false);
            this.classesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classesGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
