/*
 * Lets a user enter, per employee, the computed payroll items of a payroll calculation and then
 * check the INSS, FGTS and IRRF bases that processing produced. The user picks a calculation in
 * the calculation tree, which lists its employee sheets in funcGrid, or picks an employee in the
 * employee tree, which lists that employee's calculations in calculoGrid. Both paths fill the
 * shared fields calculoEditado, folhaFuncCollectionEditado, funcionarioEditado and
 * folhaFuncEditado, which Atualiza and AtualizaTotais turn into the screen. The host then calls
 * OnRecuperaRegistros to collect the sheet, sets ParametrosComposicaoValores after processing to
 * unlock the base boxes, and reads it back to get totalizers adjusted to the edited bases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using WK;
using WK.Comparers;
using WK.Enumeracao;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Comparers;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPCompVal
{
    /// <summary>
    /// Host-driven editor: OnMostraRegistros loads one or many records, OnRecuperaRegistros hands
    /// the edited sheet back, and the ParametrosComposicaoValores setter and getter wrap the
    /// processing step.
    /// </summary>
    public class ComposicaoValoresUserControl : DataUserControl
    {
    	private WKTabControl treesTabControl;
    	private TabPage calculoTabPage;
    	private TabPage empregadoTabPage;
    	private FuncionarioTreeView funcionarioTreeView;
    	private Label acaoLabel;
    	private Button cancelarButton;
    	private Button okButton;
    	private CalculoTreeView calculoTreeView;
    	private Panel gridPanel;
    	private Panel folhaPanel;
    	private CalculoGrid calculoGrid;
    	private FuncionarioFolhaCalculoGrid funcGrid;
    	private Label calculoLabel;
    	private Label label1;
    	private Label label2;
    	private Label label3;
    	private Label label4;
    	private Label label5;
    	private Label label6;
    	private FuncionarioTextBox funcionarioTextBox;
    	private CargoTextBox cargoTextBox;
    	private WKTextBox depIRTextBox;
    	private WKTextBox depSFTextBox;
    	private DataTextBox admissaoTextBox;
    	private DataTextBox demissaoTextBox;
    	private WKToolTipLabel descFuncLabel;
    	private WKToolTipLabel descCargoLabel;
    	private GroupBox eventosGroupBox;
    	private Label label7;
    	private Label label8;
    	private Label label9;
    	private EventoTextBox eventoTextBox;
    	private WKValorTextBox referenciaTextBox;
    	private WKValorTextBox valorTextBox;
    	private Button adicionarButton;
    	private Button alterarButton;
    	private Button removerButton;
    	private WKToolTipLabel descEventoLabel;
    	private GroupBox totaisGroupBox;
    	private WKGrid eventosCalculadosGrid;
    	private Label label10;
    	private Label label11;
    	private Label label12;
    	private Label label13;
    	private Label label14;
    	private Label label15;
    	private Label label16;
    	private Label label17;
    	private Label label18;
    	private Label label19;
    	private ItensEditor eventosCalculadosItensEditor;
    	private WKGridColumn codigoGridColumn;
    	private WKGridColumn tipoGridColumn;
    	private WKGridColumn descricaoGridColumn;
    	private WKGridColumn referenciaGridColumn;
    	private WKGridColumn valorGridColumn;
    	private FormValidator formValidator;
    	private Panel treesPanel;
    	private WKSplitter vertSplitter;
    	private WKSplitter horizSplitter;
    	/// <summary>
    	/// Sheets of the selected calculation; funcionarioTextBox_RegistroChanged searches it for
    	/// the typed employee, and a null value there means no calculation is selected.
    	/// </summary>
    	private FolhaFuncionarioCollection folhaFuncCollectionEditado;
    	/// <summary>
    	/// Selected calculation; its competence, filiais and table competence drive validation,
    	/// item lookup and the INSS table search.
    	/// </summary>
    	private Calculo calculoEditado;
    	private Funcionario funcionarioEditado;
    	/// <summary>
    	/// Sheet being edited; computed items are added to and removed from this instance directly,
    	/// and OnRecuperaRegistros returns it to the host.
    	/// </summary>
    	private FolhaFuncionario folhaFuncEditado;
    	private WKValorTextBox valorLiqTextBox;
    	private WKValorTextBox aliqIRRFTextBox;
    	private WKValorTextBox baseIRRFTextBox;
    	private WKValorTextBox descontosTextBox;
    	private WKValorTextBox fgtsMesTextBox;
    	private WKValorTextBox baseFGTSTextBox;
    	private WKValorTextBox proventosTextBox;
    	private WKValorTextBox salContINSSTextBox;
    	private WKValorTextBox salarioBaseTextBox;
    	private FormValidator eventosFormValidator;
    	private RequiredFieldValidator eventoRequiredFieldValidator;
    	private CompareValidator valorEventoCompareValidator;
    	/// <summary>
    	/// Raised by funcionarioTextBox_RegistroChanged when the typed employee already has a sheet
    	/// in the selected calculation.
    	/// </summary>
    	private FolhaFuncionarioEventHandler handler;
    	private RequiredFieldValidator funcionarioRequiredFieldValidator;
    	private CustomValidator calculoCustomValidator;
    	private EventoBiz eventoBiz;
    	private FuncionarioBiz funcionarioBiz;
    	private FolhaFuncionarioBiz folhaFuncionarioBiz;
    	private CalculoFolhaBiz calculoBiz;
    	private INSSBiz inssBiz;
    	private IRRFBiz irrfBiz;
    	/// <summary>
    	/// Result of processing set by the host; the getter of ParametrosComposicaoValores writes
    	/// the on-screen bases back into its sheets.
    	/// </summary>
    	private ParametrosComposicaoValores parametrosComposicao;
    	/// <summary>
    	/// True while Atualiza fills the screen, so funcionarioTextBox_RegistroChanged ignores the
    	/// IdFuncionario that Atualiza assigns.
    	/// </summary>
    	private bool atualizando;
    	private RequiredFieldValidator empregadoRequiredFieldValidator;
    	private CustomValidator eventosCalculadosCustomValidator;
    	private CustomValidator baseINSSCustomValidator;
    	private DataTextBox dataPagtoFeriasTextBox;
    	private Label label20;
    	private DataTextBox dataPagamentoTextBox;
    	private Label label21;
    	private Label filiaisDescricaoLabel;
    	private Label label22;
    	private FilialSelecaoTextBox filiaisTextBox;
        private ToolTip filiaisToolTip;
        private IContainer components;

        public FolhaFuncionarioEventHandler EditaFolhaFuncionario
        {
        	get { return handler; }
        	set { handler = value; }
        }

        public Button OKButton
        {
        	get { return okButton; }
        }

        public Button CancelarButton
        {
        	get { return cancelarButton; }
        }

        public WKGrid Grid
        {
            get { return funcGrid; }
        }

        /// <summary>
        /// Set only through ModoSelecaoMultipla, which OnMostraRegistros calls with true when more
        /// than one record is shown.
        /// </summary>
        public bool EmModoSelecaoMultipla { get; set; }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the write-back runs in multiple selection mode
        /// or when the bases are editable and an employee is loaded. Otherwise the stored
        /// parameters are returned untouched, including null.
        /// </summary>
        public ParametrosComposicaoValores ParametrosComposicaoValores
        {
        	get
        	{
        		if (EmModoSelecaoMultipla || Gravar && funcionarioEditado != null)
        		{
        		    IEnumerable<uint> idsFuncionarios;
        		    
        		    //processa os totalizadores de todas as folhas processadas, com no máximo as bases alteradas através desta tela
        			if (EmModoSelecaoMultipla)
        			    idsFuncionarios = Grid.GetSelectedItems<FolhaFuncionario>().Select(x => x.IdFuncionario);
        			else
        			    idsFuncionarios = new uint[]{(uint)funcionarioEditado.Id};

                    foreach (var idFuncionario in idsFuncionarios)
                    {
                        // Each processed employee is expected to have a sheet in the processed
                        // collection, since the result is used without a null check.
                        FolhaFuncionario folha = parametrosComposicao.FolhaFuncionarioCollection.GetFolhaFuncionario(idFuncionario);

                        Totalizador[] totalizadores = folha.GetTotalizadores();
            	        // GetValoresTotalizadores fills tf from the totalizers by reference,
            	        // giving the accumulated FGTS that the on-screen base is compared with.
            	        var tf = new TotalizadorFolha(folha);
        		        FolhaFuncionarioBiz.GetValoresTotalizadores(totalizadores, folha.TipoFolha, true, ref tf);
        		
        		        for (int i = 0; i < totalizadores.Length; ++i)
    		            {
    				        switch (totalizadores[i].TipoAcumulador)
                            {
        					    case TipoAcumulador.BaseFGTS:
        					    case TipoAcumulador.BaseFGTS13:
        					    case TipoAcumulador.BaseFGTSRescisao:
        					        // Example: on-screen base 1200 and accumulated 1000. A
        					        // totalizer holding exactly 1000 is set to 1200; otherwise a
        					        // plain BaseFGTS totalizer gets the 200 difference added.
        					        // Nothing changes in multiple selection mode.
        					        if (BaseFGTS != tf.AcumuladoFGTS)
        					        {
        					            if (totalizadores[i].ValorAcumulado == tf.AcumuladoFGTS && !EmModoSelecaoMultipla)
                                        {
            						        totalizadores[i].ValorAcumulado = BaseFGTS;
            					        }
                                        else if (totalizadores[i].TipoAcumulador == TipoAcumulador.BaseFGTS && !EmModoSelecaoMultipla)
                                        {
                                            totalizadores[i].ValorAcumulado += BaseFGTS - tf.AcumuladoFGTS;
                                        }
        					        }
        					        break;

        						case TipoAcumulador.BaseINSS:
        						case TipoAcumulador.BaseINSS13:
                                    // Both the monthly and the 13th INSS totalizers take the
                                    // on-screen base as their ValorBase, only in single mode.
                                    if (BaseINSS != totalizadores[i].ValorBase && !EmModoSelecaoMultipla)
        									totalizadores[i].ValorBase = BaseINSS;
        						    break;

         						case TipoAcumulador.BaseIRRF:
         						case TipoAcumulador.BaseTotalIRRF_13:
         						    // The 13th IRRF total is overwritten only on 13th-salary
         						    // sheets, while the plain IRRF base is overwritten on every
         						    // sheet type.
         						    if (totalizadores[i].TipoAcumulador != TipoAcumulador.BaseTotalIRRF_13 || folha.TipoFolha == TipoFolha.Folha13Salario)
         						    {
            						    if (totalizadores[i].ValorBase != BaseIRRF && !EmModoSelecaoMultipla)
                                            {
                                                totalizadores[i].ValorBase = BaseIRRF;
                                            }
         						    }
            					    break;
    					    }
    		            }
                        // The adjusted totalizers replace the sheet's set, and the sheet is
                        // removed and re-added so the collection keeps one entry per employee.
                        folha.LimpaTotalizadores();
                        folha.AdicionaTotalizador(totalizadores);
                        parametrosComposicao.FolhaFuncionarioCollection.RemoveFolhaFuncionario(folha.IdFuncionario);
                        parametrosComposicao.FolhaFuncionarioCollection.Add(folha);
                    }
                }
                return parametrosComposicao;
        	}
        	set
        	{
        		// A non-null value in single mode reloads folhaFuncEditado from the processed
        		// collection and calls AtualizaTotais(true), which unlocks the base boxes and so
        		// makes Gravar true for the getter.
        		parametrosComposicao = value;
        		
        		if (EmModoSelecaoMultipla)
        		    MessageBox.Show(this, "As rubricas calculadas foram processadas e gravadas automáticamente. Verifique os valores das bases de INSS, FGTS e IRRF.", "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        		else if (parametrosComposicao != null)
        		{
	        	    MessageBox.Show(this, "As rubricas calculadas foram processadas. Verifique os valores das bases de INSS, FGTS e IRRF. Pressione OK para concluir", "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    	    	
        		    if(funcionarioEditado != null)
        		        folhaFuncEditado = parametrosComposicao.FolhaFuncionarioCollection.GetFolhaFuncionario(funcionarioEditado.Id);
        		    AtualizaTotais(true);
    	    	}
        	}
        }

        /// <summary>
        /// Tied to the INSS base box being enabled, which only AtualizaTotais and LimpaCamposTotais
        /// change.
        /// </summary>
        public bool Gravar
        {
        	get { return salContINSSTextBox.Enabled; }
        }

        public CalculoTreeView CalculoTree
        {
        	get { return calculoTreeView; }
        }

        public FuncionarioTreeView FuncionarioTreeView
        {
        	get { return funcionarioTreeView; }
        }

        /// <summary>
        /// These three bases are read straight from the total boxes, so the getter of
        /// ParametrosComposicaoValores uses whatever the user typed.
        /// </summary>
        public decimal BaseINSS
        {
        	get { return salContINSSTextBox.Valor; }
        }

        public decimal BaseIRRF
        {
        	get { return baseIRRFTextBox.Valor; }
        }

        public decimal BaseFGTS
        {
        	get { return baseFGTSTextBox.Valor; }
        }

        public EventoBiz EventoBiz
        {
        	// Each business object is created on first use for the current company and the same
        	// instance is returned afterwards.
        	get { return eventoBiz ?? (eventoBiz = new EventoBiz(RadarInstance.EmpresaAtual)); }
        }

        public FuncionarioBiz FuncionarioBiz
        {
        	get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        public FolhaFuncionarioBiz FolhaFuncionarioBiz
        {
        	get { return folhaFuncionarioBiz ?? (folhaFuncionarioBiz = new FolhaFuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        public CalculoFolhaBiz CalculoBiz
        {
        	get { return calculoBiz ?? (calculoBiz = new CalculoFolhaBiz(RadarInstance.EmpresaAtual)); }
        }

        public INSSBiz INSSBiz
        {
        	get { return inssBiz ?? (inssBiz = new INSSBiz(RadarInstance.EmpresaAtual)); }
        }

        public IRRFBiz IRRFBiz
        {
        	get { return irrfBiz ?? (irrfBiz= new IRRFBiz(RadarInstance.EmpresaAtual)); }
        }

        public Label AcaoLabel
        {
        	get { return acaoLabel; }
        }
        
        public Calculo CalculoEditado
        {
        	get { return calculoEditado; }
        	set { calculoEditado = value; }
        }
        
        public Competencia CompetenciaSelecionadaTreeview { get { return calculoTreeView.CompetenciaSelecionada; } }

        /// <summary>
        /// Caption and required-field message are built from Funcionario.DescricaoTela; the items
        /// editor is set to edit EventoCalculado objects and starts in inclusion state.
        /// </summary>
        public ComposicaoValoresUserControl()
        {
            InitializeComponent();
            
            empregadoTabPage.Text = Funcionario.DescricaoTela.FirstCharToUpper();
			empregadoRequiredFieldValidator.ErrorMessage = string.Format("O {0} deve ser informado.", Funcionario.DescricaoTela);

            eventosCalculadosItensEditor.TipoDadoEdicao = typeof(EventoCalculado);
            eventosCalculadosItensEditor.OnInclusao();
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip labels and the filiais tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. formValidator groups the checks run for the whole
        /// sheet (employee, at least one item, INSS ceiling); eventosFormValidator groups the
        /// checks run before an item is added or altered.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            treesTabControl = new WKTabControl();
            calculoTabPage = new TabPage();
            calculoTreeView = new CalculoTreeView();
            empregadoTabPage = new TabPage();
            funcionarioTreeView = new FuncionarioTreeView();
            gridPanel = new Panel();
            funcGrid = new FuncionarioFolhaCalculoGrid();
            calculoGrid = new CalculoGrid();
            folhaPanel = new Panel();
            eventosGroupBox = new GroupBox();
            eventosCalculadosGrid = new WKGrid();
            codigoGridColumn = new WKGridColumn();
            tipoGridColumn = new WKGridColumn();
            descricaoGridColumn = new WKGridColumn();
            referenciaGridColumn = new WKGridColumn();
            valorGridColumn = new WKGridColumn();
            descEventoLabel = new WKToolTipLabel(components);
            removerButton = new Button();
            alterarButton = new Button();
            adicionarButton = new Button();
            valorTextBox = new WKValorTextBox();
            referenciaTextBox = new WKValorTextBox();
            eventoTextBox = new EventoTextBox();
            label9 = new Label();
            label8 = new Label();
            label7 = new Label();
            filiaisDescricaoLabel = new Label();
            label22 = new Label();
            dataPagamentoTextBox = new DataTextBox();
            label21 = new Label();
            dataPagtoFeriasTextBox = new DataTextBox();
            label20 = new Label();
            totaisGroupBox = new GroupBox();
            label19 = new Label();
            valorLiqTextBox = new WKValorTextBox();
            aliqIRRFTextBox = new WKValorTextBox();
            baseIRRFTextBox = new WKValorTextBox();
            descontosTextBox = new WKValorTextBox();
            fgtsMesTextBox = new WKValorTextBox();
            baseFGTSTextBox = new WKValorTextBox();
            proventosTextBox = new WKValorTextBox();
            salContINSSTextBox = new WKValorTextBox();
            salarioBaseTextBox = new WKValorTextBox();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label12 = new Label();
            label11 = new Label();
            label10 = new Label();
            descCargoLabel = new WKToolTipLabel(components);
            descFuncLabel = new WKToolTipLabel(components);
            demissaoTextBox = new DataTextBox();
            admissaoTextBox = new DataTextBox();
            depSFTextBox = new WKTextBox();
            depIRTextBox = new WKTextBox();
            cargoTextBox = new CargoTextBox();
            funcionarioTextBox = new FuncionarioTextBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            calculoLabel = new Label();
            cancelarButton = new Button();
            okButton = new Button();
            acaoLabel = new Label();
            filiaisTextBox = new FilialSelecaoTextBox();
            eventosCalculadosItensEditor = new ItensEditor();
            formValidator = new FormValidator();
            empregadoRequiredFieldValidator = new RequiredFieldValidator();
            eventosCalculadosCustomValidator = new CustomValidator();
            baseINSSCustomValidator = new CustomValidator();
            treesPanel = new Panel();
            vertSplitter = new WKSplitter();
            horizSplitter = new WKSplitter();
            eventosFormValidator = new FormValidator();
            calculoCustomValidator = new CustomValidator();
            funcionarioRequiredFieldValidator = new RequiredFieldValidator();
            eventoRequiredFieldValidator = new RequiredFieldValidator();
            valorEventoCompareValidator = new CompareValidator();
            filiaisToolTip = new ToolTip(components);
            treesTabControl.SuspendLayout();
            calculoTabPage.SuspendLayout();
            empregadoTabPage.SuspendLayout();
            gridPanel.SuspendLayout();
            ((ISupportInitialize)funcGrid).BeginInit();
            ((ISupportInitialize)calculoGrid).BeginInit();
            folhaPanel.SuspendLayout();
            eventosGroupBox.SuspendLayout();
            ((ISupportInitialize)eventosCalculadosGrid).BeginInit();
            totaisGroupBox.SuspendLayout();
            treesPanel.SuspendLayout();
            SuspendLayout();
            // 
            // treesTabControl
            // 
            treesTabControl.Alignment = TabAlignment.Bottom;
            treesTabControl.Controls.Add(calculoTabPage);
            treesTabControl.Controls.Add(empregadoTabPage);
            treesTabControl.Dock = DockStyle.Fill;
            treesTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            treesTabControl.Location = new Point(0, 0);
            treesTabControl.Name = "treesTabControl";
            treesTabControl.SelectedIndex = 0;
            treesTabControl.Size = new Size(164, 694);
            treesTabControl.TabIndex = 0;
            treesTabControl.SelectedIndexChanged += new EventHandler(treesTabControl_SelectedIndexChanged);
            // 
            // calculoTabPage
            // 
            calculoTabPage.Controls.Add(calculoTreeView);
            calculoTabPage.Location = new Point(4, 4);
            calculoTabPage.Name = "calculoTabPage";
            calculoTabPage.Size = new Size(156, 668);
            calculoTabPage.TabIndex = 0;
            calculoTabPage.Text = "Data";
            calculoTabPage.UseVisualStyleBackColor = true;
            // 
            // calculoTreeView
            // 
            calculoTreeView.Dock = DockStyle.Fill;
            calculoTreeView.HideSelection = false;
            calculoTreeView.Location = new Point(0, 0);
            calculoTreeView.MostrarTipoFolhaGerada = TipoFolhaGerada.FolhaPagamento;
            calculoTreeView.Name = "calculoTreeView";
            calculoTreeView.Size = new Size(156, 668);
            calculoTreeView.TabIndex = 0;
            calculoTreeView.SelecionouCalculos += new CalculoTreeViewEventHandler(calculoTreeView_SelecionouCalculos);
            calculoTreeView.SelecionouCompetencia += new CompetenciaTreeViewEventHandler(calculoTreeView_SelecionouCompetencia);
            calculoTreeView.SelecionouAno += new DataTreeViewAnoEventHandler(calculoTreeView_SelecionouAno);
            calculoTreeView.SelecionouElementoRaiz += new TreeViewEventHandler(calculoTreeView_SelecionouElementoRaiz);
            // 
            // empregadoTabPage
            // 
            empregadoTabPage.Controls.Add(funcionarioTreeView);
            empregadoTabPage.Location = new Point(4, 4);
            empregadoTabPage.Name = "empregadoTabPage";
            empregadoTabPage.Size = new Size(156, 668);
            empregadoTabPage.TabIndex = 1;
            empregadoTabPage.UseVisualStyleBackColor = true;
            // 
            // funcionarioTreeView
            // 
            funcionarioTreeView.DeveExpandir = false;
            funcionarioTreeView.Dock = DockStyle.Fill;
            funcionarioTreeView.ExibirCodigo = false;
            funcionarioTreeView.ExibirNome = false;
            funcionarioTreeView.HideSelection = false;
            funcionarioTreeView.Location = new Point(0, 0);
            funcionarioTreeView.Name = "funcionarioTreeView";
            funcionarioTreeView.Ordenar = TipoOrdenacaoTreeView.Codigo;
            funcionarioTreeView.Size = new Size(156, 668);
            funcionarioTreeView.TabIndex = 0;
            funcionarioTreeView.SelecionouFuncionario += new FuncionarioTreeViewEventHandler(funcionarioTreeView_SelecionouFuncionario);
            funcionarioTreeView.SelecionouElementoRaiz += new TreeViewEventHandler(funcionarioTreeView_SelecionouElementoRaiz);
            // 
            // gridPanel
            // 
            gridPanel.Controls.Add(funcGrid);
            gridPanel.Controls.Add(calculoGrid);
            gridPanel.Dock = DockStyle.Top;
            gridPanel.Location = new Point(171, 0);
            gridPanel.Name = "gridPanel";
            gridPanel.Size = new Size(735, 72);
            gridPanel.TabIndex = 2;
            // 
            // funcGrid
            // 
            funcGrid.Dock = DockStyle.Fill;
            funcGrid.ExibirCargoFuncionario = true;
            funcGrid.ExibirDataAdmissaoFuncionario = true;
            funcGrid.ExibirDataDemissaoFuncionario = true;
            funcGrid.ExibirDepartamentoFuncionario = true;
            funcGrid.ExibirEscalaFuncionario = true;
            funcGrid.ExibirFilialFuncionario = true;
            funcGrid.Location = new Point(0, 0);
            funcGrid.MultipleSelection = true;
            funcGrid.Name = "funcGrid";
            funcGrid.Size = new Size(735, 72);
            funcGrid.TabIndex = 0;
            // 
            // calculoGrid
            // 
            calculoGrid.Dock = DockStyle.Fill;
            calculoGrid.IdFuncionario = 0;
            calculoGrid.Location = new Point(0, 0);
            calculoGrid.Name = "calculoGrid";
            calculoGrid.Size = new Size(735, 72);
            calculoGrid.TabIndex = 0;
            calculoGrid.RowSelectionChanged += new RowSelectionChangedEventHandler(calculoGrid_RowSelectionChanged);
            // 
            // folhaPanel
            // 
            folhaPanel.AutoScroll = true;
            folhaPanel.AutoScrollMinSize = new Size(545, 425);
            folhaPanel.BorderStyle = BorderStyle.Fixed3D;
            folhaPanel.Controls.Add(eventosGroupBox);
            folhaPanel.Controls.Add(filiaisDescricaoLabel);
            folhaPanel.Controls.Add(label22);
            folhaPanel.Controls.Add(dataPagamentoTextBox);
            folhaPanel.Controls.Add(label21);
            folhaPanel.Controls.Add(dataPagtoFeriasTextBox);
            folhaPanel.Controls.Add(label20);
            folhaPanel.Controls.Add(totaisGroupBox);
            folhaPanel.Controls.Add(descCargoLabel);
            folhaPanel.Controls.Add(descFuncLabel);
            folhaPanel.Controls.Add(demissaoTextBox);
            folhaPanel.Controls.Add(admissaoTextBox);
            folhaPanel.Controls.Add(depSFTextBox);
            folhaPanel.Controls.Add(depIRTextBox);
            folhaPanel.Controls.Add(cargoTextBox);
            folhaPanel.Controls.Add(funcionarioTextBox);
            folhaPanel.Controls.Add(label6);
            folhaPanel.Controls.Add(label5);
            folhaPanel.Controls.Add(label4);
            folhaPanel.Controls.Add(label3);
            folhaPanel.Controls.Add(label2);
            folhaPanel.Controls.Add(label1);
            folhaPanel.Controls.Add(calculoLabel);
            folhaPanel.Controls.Add(cancelarButton);
            folhaPanel.Controls.Add(okButton);
            folhaPanel.Controls.Add(acaoLabel);
            folhaPanel.Controls.Add(filiaisTextBox);
            folhaPanel.Dock = DockStyle.Fill;
            folhaPanel.Location = new Point(171, 75);
            folhaPanel.Name = "folhaPanel";
            folhaPanel.Size = new Size(735, 623);
            folhaPanel.TabIndex = 0;
            // 
            // eventosGroupBox
            // 
            eventosGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            eventosGroupBox.Controls.Add(eventosCalculadosGrid);
            eventosGroupBox.Controls.Add(descEventoLabel);
            eventosGroupBox.Controls.Add(removerButton);
            eventosGroupBox.Controls.Add(alterarButton);
            eventosGroupBox.Controls.Add(adicionarButton);
            eventosGroupBox.Controls.Add(valorTextBox);
            eventosGroupBox.Controls.Add(referenciaTextBox);
            eventosGroupBox.Controls.Add(eventoTextBox);
            eventosGroupBox.Controls.Add(label9);
            eventosGroupBox.Controls.Add(label8);
            eventosGroupBox.Controls.Add(label7);
            eventosGroupBox.Location = new Point(8, 145);
            eventosGroupBox.Name = "eventosGroupBox";
            eventosGroupBox.Size = new Size(718, 331);
            eventosGroupBox.TabIndex = 9;
            eventosGroupBox.TabStop = false;
            eventosGroupBox.Text = "Rubricas";
            // 
            // eventosCalculadosGrid
            // 
            eventosCalculadosGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            eventosCalculadosGrid.Columns.AddRange(new WKGridColumn[] { codigoGridColumn, tipoGridColumn, descricaoGridColumn, referenciaGridColumn, valorGridColumn });
            eventosCalculadosGrid.Location = new Point(8, 16);
            eventosCalculadosGrid.Name = "eventosCalculadosGrid";
            eventosCalculadosGrid.Size = new Size(702, 227);
            eventosCalculadosGrid.TabIndex = 10;
            eventosCalculadosGrid.LoadCellStyle += new LoadCellStyleEventHandler(eventosCalculadosGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            codigoGridColumn.DefaultWidth = 50;
            codigoGridColumn.MappingName = null;
            codigoGridColumn.Text = "Código";
            // 
            // tipoGridColumn
            // 
            tipoGridColumn.DefaultWidth = 70;
            tipoGridColumn.MappingName = null;
            tipoGridColumn.Text = "Tipo";
            // 
            // descricaoGridColumn
            // 
            descricaoGridColumn.DefaultWidth = 210;
            descricaoGridColumn.MappingName = null;
            descricaoGridColumn.Text = "Descrição";
            // 
            // referenciaGridColumn
            // 
            referenciaGridColumn.DefaultWidth = 80;
            referenciaGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            referenciaGridColumn.MappingName = "Referencia";
            referenciaGridColumn.Text = "Referência";
            // 
            // valorGridColumn
            // 
            valorGridColumn.DefaultWidth = 80;
            valorGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            valorGridColumn.MappingName = "ValorCalculado";
            valorGridColumn.Text = "Valor";
            // 
            // descEventoLabel
            // 
            descEventoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            descEventoLabel.ForeColor = SystemColors.ControlText;
            descEventoLabel.Location = new Point(169, 259);
            descEventoLabel.Name = "descEventoLabel";
            descEventoLabel.Size = new Size(541, 16);
            descEventoLabel.TabIndex = 6;
            // 
            // removerButton
            // 
            removerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            removerButton.Location = new Point(638, 299);
            removerButton.Name = "removerButton";
            removerButton.Size = new Size(75, 23);
            removerButton.TabIndex = 5;
            removerButton.Text = "&Remover";
            // 
            // alterarButton
            // 
            alterarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            alterarButton.Location = new Point(558, 299);
            alterarButton.Name = "alterarButton";
            alterarButton.Size = new Size(75, 23);
            alterarButton.TabIndex = 4;
            alterarButton.Text = "A&lterar";
            // 
            // adicionarButton
            // 
            adicionarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            adicionarButton.Enabled = false;
            adicionarButton.Location = new Point(478, 299);
            adicionarButton.Name = "adicionarButton";
            adicionarButton.Size = new Size(75, 23);
            adicionarButton.TabIndex = 3;
            adicionarButton.Text = "&Adicionar";
            // 
            // valorTextBox
            // 
            valorTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            valorTextBox.CasasDecimais = 2;
            valorTextBox.Enabled = false;
            valorTextBox.Location = new Point(217, 277);
            valorTextBox.MaximoInteiros = 14;
            valorTextBox.Name = "valorTextBox";
            valorTextBox.Size = new Size(80, 20);
            valorTextBox.TabIndex = 2;
            valorTextBox.Text = "0,00";
            valorTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // referenciaTextBox
            // 
            referenciaTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            referenciaTextBox.CasasDecimais = 2;
            referenciaTextBox.Enabled = false;
            referenciaTextBox.Location = new Point(81, 277);
            referenciaTextBox.MaximoInteiros = 14;
            referenciaTextBox.Name = "referenciaTextBox";
            referenciaTextBox.Size = new Size(80, 20);
            referenciaTextBox.TabIndex = 1;
            referenciaTextBox.Text = "0,00";
            referenciaTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // eventoTextBox
            // 
            eventoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            eventoTextBox.Competencia = null;
            eventoTextBox.DescricaoLabel = descEventoLabel;
            eventoTextBox.Enabled = false;
            eventoTextBox.GeneroMasculino = true;
            eventoTextBox.Location = new Point(81, 251);
            eventoTextBox.Name = "eventoTextBox";
            eventoTextBox.Size = new Size(80, 20);
            eventoTextBox.TabIndex = 0;
            eventoTextBox.TiposEvento = new TipoEvento[0];
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new Point(177, 285);
            label9.Name = "label9";
            label9.Size = new Size(34, 13);
            label9.TabIndex = 7;
            label9.Text = "Valor:";
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new Point(4, 285);
            label8.Name = "label8";
            label8.Size = new Size(62, 13);
            label8.TabIndex = 8;
            label8.Text = "Referência:";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Location = new Point(4, 259);
            label7.Name = "label7";
            label7.Size = new Size(47, 13);
            label7.TabIndex = 9;
            label7.Text = "Rubrica:";
            // 
            // filiaisDescricaoLabel
            // 
            filiaisDescricaoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filiaisDescricaoLabel.Location = new Point(174, 41);
            filiaisDescricaoLabel.Name = "filiaisDescricaoLabel";
            filiaisDescricaoLabel.Size = new Size(344, 13);
            filiaisDescricaoLabel.TabIndex = 38;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(9, 41);
            label22.Name = "label22";
            label22.Size = new Size(35, 13);
            label22.TabIndex = 37;
            label22.Text = "Filiais:";
            // 
            // dataPagamentoTextBox
            // 
            dataPagamentoTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dataPagamentoTextBox.Enabled = false;
            dataPagamentoTextBox.Location = new Point(639, 86);
            dataPagamentoTextBox.Name = "dataPagamentoTextBox";
            dataPagamentoTextBox.Size = new Size(88, 20);
            dataPagamentoTextBox.TabIndex = 5;
            dataPagamentoTextBox.Text = "00/00/0000";
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label21.AutoSize = true;
            label21.Location = new Point(520, 93);
            label21.Name = "label21";
            label21.Size = new Size(90, 13);
            label21.TabIndex = 23;
            label21.Text = "Data Pagamento:";
            // 
            // dataPagtoFeriasTextBox
            // 
            dataPagtoFeriasTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dataPagtoFeriasTextBox.Enabled = false;
            dataPagtoFeriasTextBox.Location = new Point(639, 112);
            dataPagtoFeriasTextBox.Name = "dataPagtoFeriasTextBox";
            dataPagtoFeriasTextBox.Size = new Size(88, 20);
            dataPagtoFeriasTextBox.TabIndex = 8;
            dataPagtoFeriasTextBox.Text = "00/00/0000";
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label20.AutoSize = true;
            label20.Location = new Point(520, 119);
            label20.Name = "label20";
            label20.Size = new Size(98, 13);
            label20.TabIndex = 21;
            label20.Text = "Data Pagto. Férias:";
            // 
            // totaisGroupBox
            // 
            totaisGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            totaisGroupBox.Controls.Add(label19);
            totaisGroupBox.Controls.Add(valorLiqTextBox);
            totaisGroupBox.Controls.Add(aliqIRRFTextBox);
            totaisGroupBox.Controls.Add(baseIRRFTextBox);
            totaisGroupBox.Controls.Add(descontosTextBox);
            totaisGroupBox.Controls.Add(fgtsMesTextBox);
            totaisGroupBox.Controls.Add(baseFGTSTextBox);
            totaisGroupBox.Controls.Add(proventosTextBox);
            totaisGroupBox.Controls.Add(salContINSSTextBox);
            totaisGroupBox.Controls.Add(salarioBaseTextBox);
            totaisGroupBox.Controls.Add(label16);
            totaisGroupBox.Controls.Add(label17);
            totaisGroupBox.Controls.Add(label18);
            totaisGroupBox.Controls.Add(label13);
            totaisGroupBox.Controls.Add(label14);
            totaisGroupBox.Controls.Add(label15);
            totaisGroupBox.Controls.Add(label12);
            totaisGroupBox.Controls.Add(label11);
            totaisGroupBox.Controls.Add(label10);
            totaisGroupBox.Location = new Point(8, 482);
            totaisGroupBox.Name = "totaisGroupBox";
            totaisGroupBox.Size = new Size(718, 104);
            totaisGroupBox.TabIndex = 8;
            totaisGroupBox.TabStop = false;
            totaisGroupBox.Text = "Totais";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(539, 51);
            label19.Name = "label19";
            label19.Size = new Size(15, 13);
            label19.TabIndex = 9;
            label19.Text = "%";
            // 
            // valorLiqTextBox
            // 
            valorLiqTextBox.CasasDecimais = 2;
            valorLiqTextBox.Enabled = false;
            valorLiqTextBox.Location = new Point(459, 69);
            valorLiqTextBox.MaximoInteiros = 14;
            valorLiqTextBox.Name = "valorLiqTextBox";
            valorLiqTextBox.Size = new Size(80, 20);
            valorLiqTextBox.TabIndex = 8;
            valorLiqTextBox.Text = "0,00";
            valorLiqTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // aliqIRRFTextBox
            // 
            aliqIRRFTextBox.CasasDecimais = 2;
            aliqIRRFTextBox.Enabled = false;
            aliqIRRFTextBox.Location = new Point(459, 43);
            aliqIRRFTextBox.MaximoInteiros = 14;
            aliqIRRFTextBox.Name = "aliqIRRFTextBox";
            aliqIRRFTextBox.Size = new Size(80, 20);
            aliqIRRFTextBox.TabIndex = 5;
            aliqIRRFTextBox.Text = "0,00";
            aliqIRRFTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // baseIRRFTextBox
            // 
            baseIRRFTextBox.CasasDecimais = 2;
            baseIRRFTextBox.Enabled = false;
            baseIRRFTextBox.Location = new Point(459, 17);
            baseIRRFTextBox.MaximoInteiros = 14;
            baseIRRFTextBox.Name = "baseIRRFTextBox";
            baseIRRFTextBox.Size = new Size(80, 20);
            baseIRRFTextBox.TabIndex = 2;
            baseIRRFTextBox.Text = "0,00";
            baseIRRFTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // descontosTextBox
            // 
            descontosTextBox.CasasDecimais = 2;
            descontosTextBox.Enabled = false;
            descontosTextBox.Location = new Point(278, 69);
            descontosTextBox.MaximoInteiros = 14;
            descontosTextBox.Name = "descontosTextBox";
            descontosTextBox.Size = new Size(80, 20);
            descontosTextBox.TabIndex = 7;
            descontosTextBox.Text = "0,00";
            descontosTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // fgtsMesTextBox
            // 
            fgtsMesTextBox.CasasDecimais = 2;
            fgtsMesTextBox.Enabled = false;
            fgtsMesTextBox.Location = new Point(278, 43);
            fgtsMesTextBox.MaximoInteiros = 14;
            fgtsMesTextBox.Name = "fgtsMesTextBox";
            fgtsMesTextBox.Size = new Size(80, 20);
            fgtsMesTextBox.TabIndex = 4;
            fgtsMesTextBox.Text = "0,00";
            fgtsMesTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // baseFGTSTextBox
            // 
            baseFGTSTextBox.CasasDecimais = 2;
            baseFGTSTextBox.Enabled = false;
            baseFGTSTextBox.Location = new Point(278, 17);
            baseFGTSTextBox.MaximoInteiros = 14;
            baseFGTSTextBox.Name = "baseFGTSTextBox";
            baseFGTSTextBox.Size = new Size(80, 20);
            baseFGTSTextBox.TabIndex = 1;
            baseFGTSTextBox.Text = "0,00";
            baseFGTSTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // proventosTextBox
            // 
            proventosTextBox.CasasDecimais = 2;
            proventosTextBox.Enabled = false;
            proventosTextBox.Location = new Point(104, 69);
            proventosTextBox.MaximoInteiros = 14;
            proventosTextBox.Name = "proventosTextBox";
            proventosTextBox.Size = new Size(80, 20);
            proventosTextBox.TabIndex = 6;
            proventosTextBox.Text = "0,00";
            proventosTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // salContINSSTextBox
            // 
            salContINSSTextBox.CasasDecimais = 2;
            salContINSSTextBox.Enabled = false;
            salContINSSTextBox.Location = new Point(104, 43);
            salContINSSTextBox.MaximoInteiros = 14;
            salContINSSTextBox.Name = "salContINSSTextBox";
            salContINSSTextBox.Size = new Size(80, 20);
            salContINSSTextBox.TabIndex = 3;
            salContINSSTextBox.Text = "0,00";
            salContINSSTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // salarioBaseTextBox
            // 
            salarioBaseTextBox.CasasDecimais = 2;
            salarioBaseTextBox.Enabled = false;
            salarioBaseTextBox.Location = new Point(104, 17);
            salarioBaseTextBox.MaximoInteiros = 14;
            salarioBaseTextBox.Name = "salarioBaseTextBox";
            salarioBaseTextBox.Size = new Size(80, 20);
            salarioBaseTextBox.TabIndex = 0;
            salarioBaseTextBox.Text = "0,00";
            salarioBaseTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(364, 76);
            label16.Name = "label16";
            label16.Size = new Size(73, 13);
            label16.TabIndex = 12;
            label16.Text = "Valor Líquido:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(364, 50);
            label17.Name = "label17";
            label17.Size = new Size(78, 13);
            label17.TabIndex = 11;
            label17.Text = "Alíquota IRRF:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(364, 24);
            label18.Name = "label18";
            label18.Size = new Size(62, 13);
            label18.TabIndex = 10;
            label18.Text = "Base IRRF:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(191, 77);
            label13.Name = "label13";
            label13.Size = new Size(61, 13);
            label13.TabIndex = 13;
            label13.Text = "Descontos:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(191, 51);
            label14.Name = "label14";
            label14.Size = new Size(61, 13);
            label14.TabIndex = 14;
            label14.Text = "FGTS Mês:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(191, 24);
            label15.Name = "label15";
            label15.Size = new Size(65, 13);
            label15.TabIndex = 15;
            label15.Text = "Base FGTS:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(4, 77);
            label12.Name = "label12";
            label12.Size = new Size(58, 13);
            label12.TabIndex = 18;
            label12.Text = "Proventos:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(4, 51);
            label11.Name = "label11";
            label11.Size = new Size(84, 13);
            label11.TabIndex = 17;
            label11.Text = "Sal. Cont. INSS:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(4, 24);
            label10.Name = "label10";
            label10.Size = new Size(69, 13);
            label10.TabIndex = 16;
            label10.Text = "Salário Base:";
            // 
            // descCargoLabel
            // 
            descCargoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descCargoLabel.ForeColor = SystemColors.ControlText;
            descCargoLabel.Location = new Point(189, 94);
            descCargoLabel.Name = "descCargoLabel";
            descCargoLabel.Size = new Size(328, 16);
            descCargoLabel.TabIndex = 16;
            // 
            // descFuncLabel
            // 
            descFuncLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descFuncLabel.ForeColor = SystemColors.ControlText;
            descFuncLabel.Location = new Point(189, 68);
            descFuncLabel.Name = "descFuncLabel";
            descFuncLabel.Size = new Size(328, 16);
            descFuncLabel.TabIndex = 15;
            // 
            // demissaoTextBox
            // 
            demissaoTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            demissaoTextBox.Enabled = false;
            demissaoTextBox.Location = new Point(639, 60);
            demissaoTextBox.Name = "demissaoTextBox";
            demissaoTextBox.Size = new Size(88, 20);
            demissaoTextBox.TabIndex = 3;
            demissaoTextBox.TabStop = false;
            demissaoTextBox.Text = "00/00/0000";
            // 
            // admissaoTextBox
            // 
            admissaoTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            admissaoTextBox.Enabled = false;
            admissaoTextBox.Location = new Point(639, 34);
            admissaoTextBox.Name = "admissaoTextBox";
            admissaoTextBox.Size = new Size(88, 20);
            admissaoTextBox.TabIndex = 1;
            admissaoTextBox.TabStop = false;
            admissaoTextBox.Text = "00/00/0000";
            // 
            // depSFTextBox
            // 
            depSFTextBox.Enabled = false;
            depSFTextBox.Location = new Point(333, 112);
            depSFTextBox.Name = "depSFTextBox";
            depSFTextBox.Size = new Size(40, 20);
            depSFTextBox.TabIndex = 7;
            // 
            // depIRTextBox
            // 
            depIRTextBox.Enabled = false;
            depIRTextBox.Location = new Point(113, 112);
            depIRTextBox.Name = "depIRTextBox";
            depIRTextBox.Size = new Size(40, 20);
            depIRTextBox.TabIndex = 6;
            // 
            // cargoTextBox
            // 
            cargoTextBox.DescricaoLabel = descCargoLabel;
            cargoTextBox.Enabled = false;
            cargoTextBox.GeneroMasculino = true;
            cargoTextBox.Location = new Point(113, 86);
            cargoTextBox.Name = "cargoTextBox";
            cargoTextBox.Size = new Size(72, 20);
            cargoTextBox.TabIndex = 4;
            // 
            // funcionarioTextBox
            // 
            funcionarioTextBox.DescricaoLabel = descFuncLabel;
            funcionarioTextBox.Enabled = false;
            funcionarioTextBox.ExibirDemitidos = true;
            funcionarioTextBox.FilialTextBox = null;
            funcionarioTextBox.GeneroMasculino = true;
            funcionarioTextBox.Location = new Point(113, 60);
            funcionarioTextBox.Name = "funcionarioTextBox";
            funcionarioTextBox.Size = new Size(72, 20);
            funcionarioTextBox.TabIndex = 2;
            funcionarioTextBox.RegistroChanged += new EventHandler(funcionarioTextBox_RegistroChanged);
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new Point(520, 41);
            label6.Name = "label6";
            label6.Size = new Size(81, 13);
            label6.TabIndex = 17;
            label6.Text = "Data Admissão:";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(520, 67);
            label5.Name = "label5";
            label5.Size = new Size(82, 13);
            label5.TabIndex = 20;
            label5.Text = "Data Demissão:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(157, 119);
            label4.Name = "label4";
            label4.Size = new Size(143, 13);
            label4.TabIndex = 19;
            label4.Text = "Dependentes Salário-família:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(8, 119);
            label3.Name = "label3";
            label3.Size = new Size(88, 13);
            label3.TabIndex = 18;
            label3.Text = "Dependentes IR:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(8, 93);
            label2.Name = "label2";
            label2.Size = new Size(38, 13);
            label2.TabIndex = 14;
            label2.Text = "Cargo:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(8, 67);
            label1.Name = "label1";
            label1.Size = new Size(64, 13);
            label1.TabIndex = 13;
            label1.Text = "Empregado:";
            // 
            // calculoLabel
            // 
            calculoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            calculoLabel.Location = new Point(109, 8);
            calculoLabel.Name = "calculoLabel";
            calculoLabel.Size = new Size(396, 16);
            calculoLabel.TabIndex = 12;
            // 
            // cancelarButton
            // 
            cancelarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelarButton.CausesValidation = false;
            cancelarButton.DialogResult = DialogResult.Cancel;
            cancelarButton.Location = new Point(650, 590);
            cancelarButton.Name = "cancelarButton";
            cancelarButton.Size = new Size(75, 23);
            cancelarButton.TabIndex = 10;
            cancelarButton.Text = "Cancelar";
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(570, 590);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 9;
            okButton.Text = "OK";
            // 
            // acaoLabel
            // 
            acaoLabel.Location = new Point(8, 8);
            acaoLabel.Name = "acaoLabel";
            acaoLabel.Size = new Size(104, 16);
            acaoLabel.TabIndex = 11;
            acaoLabel.Text = "Inclusão";
            // 
            // filiaisTextBox
            // 
            filiaisTextBox.DescricaoLabel = filiaisDescricaoLabel;
            filiaisTextBox.Enabled = false;
            filiaisTextBox.ExibirInativos = false;
            filiaisTextBox.GeneroMasculino = false;
            filiaisTextBox.Location = new Point(113, 34);
            filiaisTextBox.Name = "filiaisTextBox";
            filiaisTextBox.ReadOnly = true;
            filiaisTextBox.Size = new Size(56, 20);
            filiaisTextBox.TabIndex = 0;
            filiaisTextBox.TabStop = false;
            // 
            // eventosCalculadosItensEditor
            // 
            eventosCalculadosItensEditor.AdicionarButton = adicionarButton;
            eventosCalculadosItensEditor.AlterarButton = alterarButton;
            eventosCalculadosItensEditor.Grid = eventosCalculadosGrid;
            eventosCalculadosItensEditor.RemoverButton = removerButton;
            eventosCalculadosItensEditor.TipoDadoEdicao = null;
            eventosCalculadosItensEditor.Acao += new ItensEditorEventHandler(eventosCalculadosItensEditor_Acao);
            // 
            // formValidator
            // 
            formValidator.Validators.AddRange(new BaseValidator[] { empregadoRequiredFieldValidator, eventosCalculadosCustomValidator, baseINSSCustomValidator });
            // 
            // empregadoRequiredFieldValidator
            // 
            empregadoRequiredFieldValidator.ControlToValidate = funcionarioTextBox;
            empregadoRequiredFieldValidator.CustomMessage = false;
            empregadoRequiredFieldValidator.Enabled = true;
            empregadoRequiredFieldValidator.ErrorMessage = null;
            // 
            // eventosCalculadosCustomValidator
            // 
            eventosCalculadosCustomValidator.ControlToValidate = eventoTextBox;
            eventosCalculadosCustomValidator.CustomMessage = false;
            eventosCalculadosCustomValidator.Enabled = true;
            eventosCalculadosCustomValidator.ErrorMessage = "Nenhuma rubrica calculada foi informada.";
            eventosCalculadosCustomValidator.CustomValidation += new CustomValidationEventHandler(eventosCalculadosCustomValidator_CustomValidation);
            // 
            // baseINSSCustomValidator
            // 
            baseINSSCustomValidator.ControlToValidate = salContINSSTextBox;
            baseINSSCustomValidator.CustomMessage = false;
            baseINSSCustomValidator.Enabled = true;
            baseINSSCustomValidator.ErrorMessage = "O valor do Sal. Contr. INSS está ultrapassando o teto permitido.";
            baseINSSCustomValidator.CustomValidation += new CustomValidationEventHandler(baseINSSCustomValidator_CustomValidation);
            // 
            // treesPanel
            // 
            treesPanel.BorderStyle = BorderStyle.Fixed3D;
            treesPanel.Controls.Add(treesTabControl);
            treesPanel.Dock = DockStyle.Left;
            treesPanel.Location = new Point(0, 0);
            treesPanel.Name = "treesPanel";
            treesPanel.Size = new Size(168, 698);
            treesPanel.TabIndex = 5;
            // 
            // vertSplitter
            // 
            vertSplitter.Location = new Point(168, 0);
            vertSplitter.Name = "vertSplitter";
            vertSplitter.Size = new Size(3, 698);
            vertSplitter.TabIndex = 1;
            vertSplitter.TabStop = false;
            // 
            // horizSplitter
            // 
            horizSplitter.Dock = DockStyle.Top;
            horizSplitter.Location = new Point(171, 72);
            horizSplitter.Name = "horizSplitter";
            horizSplitter.Size = new Size(735, 3);
            horizSplitter.TabIndex = 2;
            horizSplitter.TabStop = false;
            // 
            // eventosFormValidator
            // 
            eventosFormValidator.Validators.AddRange(new BaseValidator[] { calculoCustomValidator, funcionarioRequiredFieldValidator, eventoRequiredFieldValidator, valorEventoCompareValidator });
            // 
            // calculoCustomValidator
            // 
            calculoCustomValidator.ControlToValidate = calculoTreeView;
            calculoCustomValidator.CustomMessage = false;
            calculoCustomValidator.Enabled = true;
            calculoCustomValidator.ErrorMessage = "O cálculo não foi selecionado";
            calculoCustomValidator.CustomValidation += new CustomValidationEventHandler(calculoCustomValidator_CustomValidation);
            // 
            // funcionarioRequiredFieldValidator
            // 
            funcionarioRequiredFieldValidator.ControlToValidate = funcionarioTextBox;
            funcionarioRequiredFieldValidator.CustomMessage = false;
            funcionarioRequiredFieldValidator.Enabled = true;
            funcionarioRequiredFieldValidator.ErrorMessage = "O empregado deve ser informado.";
            // 
            // eventoRequiredFieldValidator
            // 
            eventoRequiredFieldValidator.ControlToValidate = eventoTextBox;
            eventoRequiredFieldValidator.CustomMessage = false;
            eventoRequiredFieldValidator.Enabled = true;
            eventoRequiredFieldValidator.ErrorMessage = "A rubrica deve ser informada.";
            // 
            // valorEventoCompareValidator
            // 
            valorEventoCompareValidator.ControlToValidate = valorTextBox;
            valorEventoCompareValidator.CustomMessage = false;
            valorEventoCompareValidator.Enabled = true;
            valorEventoCompareValidator.ErrorMessage = "O valor calculado da rubrica deve ser informado.";
            valorEventoCompareValidator.ValorComparacao = "0,00";
            // 
            // filiaisToolTip
            // 
            filiaisToolTip.AutoPopDelay = 5000;
            filiaisToolTip.InitialDelay = 500;
            filiaisToolTip.ReshowDelay = 100;
            filiaisToolTip.ShowAlways = true;
            filiaisToolTip.ToolTipTitle = "Filiais selecionadas:";
            // 
            // ComposicaoValoresUserControl
            // 
            AutoScroll = true;
            AutoScrollMinSize = new Size(720, 504);
            Controls.Add(folhaPanel);
            Controls.Add(horizSplitter);
            Controls.Add(gridPanel);
            Controls.Add(vertSplitter);
            Controls.Add(treesPanel);
            Name = "ComposicaoValoresUserControl";
            Size = new Size(906, 698);
            treesTabControl.ResumeLayout(false);
            calculoTabPage.ResumeLayout(false);
            empregadoTabPage.ResumeLayout(false);
            gridPanel.ResumeLayout(false);
            ((ISupportInitialize)funcGrid).EndInit();
            ((ISupportInitialize)calculoGrid).EndInit();
            folhaPanel.ResumeLayout(false);
            folhaPanel.PerformLayout();
            eventosGroupBox.ResumeLayout(false);
            eventosGroupBox.PerformLayout();
            ((ISupportInitialize)eventosCalculadosGrid).EndInit();
            totaisGroupBox.ResumeLayout(false);
            totaisGroupBox.PerformLayout();
            treesPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        
        /// <summary>
        /// Clears all three field groups before loading so values from a previous record never
        /// remain on screen.
        /// </summary>
        public override void OnMostraRegistros(RegistroEventArgs e)
        {
        	LimpaCampos();
            LimpaCamposEvento();
            LimpaCamposTotais();
            
            if (calculoEditado == null)
            {
                funcGrid.DataSource = null;
                funcGrid.Reload();
                
                filiaisTextBox.LimpaFiliaisFiltro();
            }
            else
            {
                // The filial filter follows the selected calculation; with no calculation,
                // funcGrid is emptied and the filter cleared.
                filiaisTextBox.SetFilialFiltro(calculoEditado?.Filiais);
                filiaisTextBox.Selecionados = calculoEditado?.Filiais.ToArray();
            }
            
    		// With several records the control only switches to multiple mode; the getter of
    		// ParametrosComposicaoValores later works from the grid selection.
    		if (e.Registros.Count > 1)
    		{
    			folhaFuncEditado = null;
    			ModoSelecaoMultipla(true);
    			return;
    		}
    		
    		ModoSelecaoMultipla(false);
    		
    		// Only the first record is used in single mode, so e.Registros must hold at least one
    		// entry.
    		folhaFuncEditado = e.Registros[0].Editado as FolhaFuncionario;
    		
    		if (calculoEditado != null)
    			calculoLabel.Text = string.Format("Cálculo {0} de {1}", EnumHelper.GetDescricao(calculoEditado.TipoFolha), calculoEditado.Competencia);
    		else
    			calculoLabel.Text = string.Empty;

            // With calculoEditado null the ?. chain yields null for the whole expression, so no
            // filial restriction is passed.
            funcionarioTextBox.IdsFiliais = calculoEditado?.Filiais.ToArray();

            // A null calculation makes the lifted comparison false. Example: three filiais set the
            // tooltip; one filial removes it.
            if (calculoEditado?.Filiais.Count > 1)
                filiaisToolTip.SetToolTip(filiaisDescricaoLabel, filiaisTextBox.FilialBiz.GetIdentificacaoFiliais(calculoEditado.Filiais));
            else
                filiaisToolTip.RemoveAll();

            // A sheet with employee id 0 is a fresh inclusion, so nothing is loaded from storage.
            if (folhaFuncEditado.IdFuncionario != 0)
    			Atualiza();
        }

        /// <summary>
        /// Stamps the calculation's competences, id, sheet type and the two payment dates onto the
        /// sheet before handing it back; without a selected calculation the sheet goes back as it
        /// is.
        /// </summary>
        public override void OnRecuperaRegistros(RegistroEventArgs e)
        {
            if (calculoEditado != null)
            {
                folhaFuncEditado.Competencia = calculoEditado.Competencia;
                folhaFuncEditado.CompetenciaCalculo = calculoEditado.CompetenciaCalculo;
                folhaFuncEditado.IdCalculo = calculoEditado.Id;
                folhaFuncEditado.TipoFolha = calculoEditado.TipoFolha;
                folhaFuncEditado.DataPagamento = dataPagamentoTextBox.Data;
                folhaFuncEditado.DataPagamentoFerias = dataPagtoFeriasTextBox.Data;
            }
            
            e.Registros[0].Editado = folhaFuncEditado;
        }

        /// <summary>
        /// Runs the whole-sheet validators: employee, at least one item and the INSS ceiling.
        /// </summary>
        public bool IsValid()
        {
            return formValidator.IsValid;
        }

        /// <summary>
        /// The calculation comes from the Tag of the first selected node and the sheets from the
        /// event arguments; LimpaCamposControl runs first because it resets calculoEditado.
        /// </summary>
        void calculoTreeView_SelecionouCalculos(object sender, CalculoTreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            LimpaCamposControl();
            calculoEditado = (Calculo)e.Nodes[0].Tag;
            calculoLabel.Text = string.Format("Cálculo {0} de {1}", EnumHelper.GetDescricao(calculoEditado.TipoFolha), calculoEditado.Competencia);
            funcionarioTextBox.IdsFiliais = calculoEditado?.Filiais.ToArray();
            folhaFuncCollectionEditado = e.Folhas;

            // The list bound to funcGrid is sorted by employee name before binding.
            ArrayList folhas = CollectionHelper.CloneList(folhaFuncCollectionEditado);
            folhas.Sort(new FolhaFuncionarioComparer(TipoOrdenacaoFuncionario.Nome, RadarInstance.EmpresaAtual));
            funcGrid.DataSource = folhas;
            funcGrid.Reload();

            // Inclusion inputs are unlocked only when a calculation exists.
            HabilitaCamposInclusao(calculoEditado != null);
            
            if (calculoEditado != null)
            {
                // Item lookup uses the calculation's table competence, so only items valid for
                // that table are offered.
                eventoTextBox.Competencia = calculoEditado.CompetenciaTabela;
                filiaisTextBox.SetFilialFiltro(calculoEditado?.Filiais);
                filiaisTextBox.Selecionados = calculoEditado?.Filiais.ToArray();
            }
            else
            {
                filiaisTextBox.LimpaFiliaisFiltro();
                filiaisTextBox.Selecionados = new ushort[0];
            }

            if (calculoEditado?.Filiais.Count > 1)
                filiaisToolTip.SetToolTip(filiaisDescricaoLabel, filiaisTextBox.FilialBiz.GetIdentificacaoFiliais(calculoEditado.Filiais));
            else
                filiaisToolTip.RemoveAll();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggles the inputs used to start a new sheet and add items.
        /// </summary>
        void HabilitaCamposInclusao(bool habilitar)
		{
            funcionarioTextBox.Enabled = habilitar;
            dataPagamentoTextBox.Enabled = habilitar;
            dataPagtoFeriasTextBox.Enabled = habilitar;
            eventoTextBox.Enabled = habilitar;
            referenciaTextBox.Enabled = habilitar;
            valorTextBox.Enabled = habilitar;
            adicionarButton.Enabled = habilitar;
		}

		/// <summary>
		/// Loads the employee of folhaFuncEditado and fills the header and totals; folhaFuncEditado
		/// must be set before calling.
		/// </summary>
		public void Atualiza()
		{
			atualizando = true;

			funcionarioEditado = FuncionarioBiz.Le(folhaFuncEditado.IdFuncionario);
            dataPagtoFeriasTextBox.Data = folhaFuncEditado.DataPagamentoFerias;
            
			// Without a selected calculation only the employee and the vacation payment date are
			// loaded.
			if (calculoEditado != null)
			{
    			funcionarioTextBox.IdFuncionario = (uint)funcionarioEditado.Id;
    			cargoTextBox.IdCargo = funcionarioEditado.IdCargo;
    			admissaoTextBox.Data = funcionarioEditado.DataAdmissao;
    			demissaoTextBox.Data = funcionarioEditado.DataDemissao.GetValueOrDefault();
    			
    			// A data de pagamento vem da folha, caso esteja gravada, ou do cálculo selecionado
                if (folhaFuncEditado.DataPagamento != DateTime.MinValue)
    			    dataPagamentoTextBox.Data = folhaFuncEditado.DataPagamento;
    			else
    			    dataPagamentoTextBox.Data = CalculoEditado.Pagamento;
    			
			    // Dependents count as of the competence's final date; without additional
			    // information both counts show 0.
			    var infAdicional = funcionarioEditado.GetInformacaoAdicional(Modulo.FolhaPagamento) as FuncionarioFolhaInformacaoAdicional;
    			
    			depIRTextBox.Text = infAdicional != null ? infAdicional.GetQuantidadeDependentesIR(calculoEditado.Competencia.DataFinal).ToString() : "0";
    			depSFTextBox.Text = infAdicional != null ? infAdicional.GetQuantidadeDependentesSalarioFamilia(calculoEditado.Competencia.DataFinal).ToString() : "0";
    			
    			if (infAdicional != null)
    			{
    				// The salary box keeps its current value when no salary exists for the
    				// competence month.
    				var salario = infAdicional.GetSalarioPeriodo(calculoEditado.Competencia.ParaMesAno());
    				if (salario != null)
    					salarioBaseTextBox.Valor = salario.Valor;
    			}
    			
    			// Totals are shown locked, then the items editor is reset to inclusion.
    			AtualizaTotais(false);
    			eventosCalculadosItensEditor.OnInclusao();
			}

			atualizando = false;
		}

        /// <summary>
        /// With true and processed parameters present, totals come from the processed sheet of the
        /// loaded employee; otherwise from folhaFuncEditado. The flag also locks or unlocks the
        /// three base boxes, which is what Gravar reads.
        /// </summary>
        void AtualizaTotais(bool habilitarBasesParaAlteracao)
        {
    		TotalizadorFolha totalizadorFolha = null;
            
            if (folhaFuncEditado != null)
            {
            	eventosCalculadosGrid.DataSource = folhaFuncEditado.GetEventosCalculados();
            	eventosCalculadosGrid.Reload();
            }

    		if (habilitarBasesParaAlteracao && parametrosComposicao != null)
    		{
    			if (funcionarioEditado != null)
    			{
        			var folhaFunc = parametrosComposicao.FolhaFuncionarioCollection.GetFolhaFuncionario(funcionarioEditado.Id);
    				totalizadorFolha = FolhaFuncionarioBiz.GetTotalizadorFolha(folhaFunc, true);
    			}
    		}
    		else if (folhaFuncEditado != null)
    			totalizadorFolha = FolhaFuncionarioBiz.GetTotalizadorFolha(folhaFuncEditado, true);

    		if (totalizadorFolha != null)
    		{
    			proventosTextBox.Valor = totalizadorFolha.TotalProventos;
    			descontosTextBox.Valor = totalizadorFolha.TotalDescontos;
    			fgtsMesTextBox.Valor = totalizadorFolha.ValorFGTS;
    			aliqIRRFTextBox.Valor = totalizadorFolha.AliquotaIRRF;
    			valorLiqTextBox.Valor = totalizadorFolha.SalarioLiquido;
    			baseFGTSTextBox.Valor = totalizadorFolha.AcumuladoFGTS;
    			baseIRRFTextBox.Valor = totalizadorFolha.BaseIRRF;
                
                // Locked mode takes the INSS base by sheet type: monthly and complementary use the
                // monthly base, 13th sheets the 13th base. Other types leave the box unchanged.
                if (!habilitarBasesParaAlteracao && folhaFuncEditado != null)
                {
                    switch (folhaFuncEditado.TipoFolha)
                    {
                        case TipoFolha.FolhaMensal:
                        case TipoFolha.FolhaComplementar:
                            salContINSSTextBox.Valor = totalizadorFolha.BaseINSS_Mensal;
                            break;
                        case TipoFolha.Folha13Salario:
                        case TipoFolha.Folha13Complementar:
                            salContINSSTextBox.Valor = totalizadorFolha.BaseINSS_13;
                            break;
                    }
                }
                else
    			    salContINSSTextBox.Valor = GetValorBaseINSS(totalizadorFolha.AcumuladoINSS);
    		}
            
			salContINSSTextBox.Enabled = habilitarBasesParaAlteracao;
			baseFGTSTextBox.Enabled = habilitarBasesParaAlteracao;
			baseIRRFTextBox.Enabled = habilitarBasesParaAlteracao;
        }

        /// <summary>
        /// Reloads the selected calculation's sheets from storage and rebinds funcGrid sorted by
        /// name.
        /// </summary>
        public void AtualizaGrid()
        {
            if (calculoEditado != null)
            {
                folhaFuncCollectionEditado = FolhaFuncionarioBiz.Busca(calculoEditado);

                ArrayList folhas = CollectionHelper.CloneList(folhaFuncCollectionEditado);
                folhas.Sort(new FolhaFuncionarioComparer(TipoOrdenacaoFuncionario.Nome, RadarInstance.EmpresaAtual));
                funcGrid.DataSource = folhas;
                funcGrid.Reload();
            }
        }
    
        /// <summary>
        /// Zeroes the totals and locks the base boxes, which makes Gravar false.
        /// </summary>
        void LimpaCamposTotais()
		{
			proventosTextBox.Valor = 0;
			descontosTextBox.Valor = 0;
			fgtsMesTextBox.Valor = 0;
			aliqIRRFTextBox.Valor = 0;
			valorLiqTextBox.Valor = 0;
			baseFGTSTextBox.Valor = 0;
			baseIRRFTextBox.Valor = 0;
			salContINSSTextBox.Valor = 0;
			
			baseFGTSTextBox.Enabled = false;
			baseIRRFTextBox.Enabled = false;
			salContINSSTextBox.Enabled = false;
		}

        /// <summary>
        /// Drops all edit state and clears every field; the filial filter is reset only when a
        /// company is open.
        /// </summary>
        public void LimpaCamposControl()
        {
	        funcionarioEditado = null;
	        folhaFuncCollectionEditado = null;
	        folhaFuncEditado = null;
	        calculoEditado = null;
	
	        LimpaCampos();
	        LimpaCamposEvento();
	        LimpaCamposTotais();
	        HabilitaCamposInclusao(false);

            if (RadarInstance.TemEmpresaAberta)
            {
                filiaisTextBox.LimpaFiliaisFiltro();
                filiaisTextBox.Selecionados = new ushort[0];
            }
        }
        
        /// <summary>
        /// Disables the per-employee inputs and the validators that need a single sheet; the INSS
        /// ceiling validator stays on.
        /// </summary>
        public void ModoSelecaoMultipla(bool modoSelecaoMultipla)
        {
        	EmModoSelecaoMultipla = modoSelecaoMultipla;
        	
        	funcionarioTextBox.Enabled = !modoSelecaoMultipla;
        	eventoTextBox.Enabled = !modoSelecaoMultipla;
            valorTextBox.Enabled = !modoSelecaoMultipla;
            referenciaTextBox.Enabled = !modoSelecaoMultipla;
            dataPagamentoTextBox.Enabled = !modoSelecaoMultipla;
            dataPagtoFeriasTextBox.Enabled = !modoSelecaoMultipla;
            eventosCalculadosItensEditor.ReadOnly = modoSelecaoMultipla;
            
        	funcionarioRequiredFieldValidator.Enabled = !modoSelecaoMultipla;
        	empregadoRequiredFieldValidator.Enabled = !modoSelecaoMultipla;
        	eventosCalculadosCustomValidator.Enabled = !modoSelecaoMultipla;
        }
        
        /// <summary>
        /// Locks the read-only header and total boxes and the alter and remove buttons.
        /// </summary>
        public void DesabilitaCampos()
        {
        	cargoTextBox.Enabled = false;
	        depIRTextBox.Enabled = false;
	        depSFTextBox.Enabled = false;
	        admissaoTextBox.Enabled = false;
            demissaoTextBox.Enabled = false;
	        salarioBaseTextBox.Enabled = false;
	        fgtsMesTextBox.Enabled = false;
	        aliqIRRFTextBox.Enabled = false;
	        proventosTextBox.Enabled = false;
	        descontosTextBox.Enabled = false;
	        valorLiqTextBox.Enabled = false;

	        alterarButton.Enabled = false;
	        removerButton.Enabled = false;
        }

        /// <summary>
        /// Also clears calculoGrid's selection so a later selection raises RowSelectionChanged
        /// again.
        /// </summary>
        void LimpaCampos()
        {
            calculoLabel.Text = string.Empty;
            
	        funcionarioTextBox.IdFuncionario = 0;
	        cargoTextBox.IdCargo = 0;
	        admissaoTextBox.Data = DateTime.MinValue;
            admissaoTextBox.Enabled = false;
	        demissaoTextBox.Data = DateTime.MinValue;
            demissaoTextBox.Enabled = false;
            dataPagamentoTextBox.Data = DateTime.MinValue;
            dataPagtoFeriasTextBox.Data = DateTime.MinValue;
            
            depIRTextBox.Text = string.Empty;
	        depSFTextBox.Text = string.Empty;
	        salarioBaseTextBox.Valor = 0;
	        
	        eventosCalculadosGrid.DataSource = null;
	        eventosCalculadosGrid.Reload();
	        
	        calculoGrid.Selections.Clear();
        }
        
        /// <summary>
        /// Handles the items editor's actions on folhaFuncEditado, rebinding the grid after every
        /// change.
        /// </summary>
        void eventosCalculadosItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            EventoCalculado editando = (EventoCalculado)e.ObjetoEmEdicao;
            
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    eventoTextBox.IdEvento = editando.IdEvento;
                    referenciaTextBox.Valor = editando.Referencia;
                    valorTextBox.Valor = editando.ValorCalculado;
                    
                    // Focus moves to the item box only when editing was started by a button.
                    if ((e.ControleOrigem is Button))
                        ((DataForm)FindForm()).SetFocusIn(eventoTextBox);
                   break;
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:
                    // Nothing is saved unless the calculation, employee, item and nonzero value
                    // checks pass.
                    if (!eventosFormValidator.IsValid)
                        return;
                    
                    // On alteration the item is removed before its fields are overwritten and then
                    // added back, so the sheet holds it once.
                    if (e.Acao == TipoAcaoItensEditor.Alterando)
                        folhaFuncEditado.RemoveEventoCalculado(editando);
                    
                    editando.IdTabelaEventos = eventoTextBox.IdTabelaEventos;
                	editando.IdEvento = eventoTextBox.IdEvento;
                    editando.Referencia = referenciaTextBox.Valor;
                    editando.ValorCalculado = valorTextBox.Valor;

                    folhaFuncEditado.AdicionaEventoCalculado(editando);

                    eventosCalculadosGrid.DataSource = folhaFuncEditado.GetEventosCalculados();
                    eventosCalculadosGrid.Reload();
                    // Scrolls to the last row so the added or altered item is visible.
                    eventosCalculadosGrid.GridControl.ScrollCellInView(eventosCalculadosGrid.RowCount, 1);

                    LimpaCamposEvento();
                    eventosCalculadosItensEditor.OnInclusao();
                    break;
                case TipoAcaoItensEditor.Removendo:
                    folhaFuncEditado.RemoveEventoCalculado(editando);
                    eventosCalculadosGrid.DataSource = folhaFuncEditado.GetEventosCalculados();
                    eventosCalculadosGrid.Reload();
                    eventosCalculadosGrid.GridControl.ScrollCellInView(eventosCalculadosGrid.RowCount, 1);

                    LimpaCamposEvento();

                    eventosCalculadosItensEditor.OnInclusao();
                    break;
            }
        }

        void LimpaCamposEvento()
        {
            eventoTextBox.IdEvento = 0;
            referenciaTextBox.Valor = 0;
            valorTextBox.Valor = 0;
        }
        
        /// <summary>
        /// Code, type and description columns have no mapping name, so their text is filled per
        /// cell by looking up the item by IdEvento; reference and value come from the mapped
        /// properties.
        /// </summary>
        void eventosCalculadosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            if (EventoBiz != null)
            {
                EventoCalculado evento = e.DataSource as EventoCalculado;
                
                if (evento != null)
                {
                    EventoSistema ev = EventoBiz.Le(evento.IdEvento);

                    if (ev != null)
                    {
                        if (e.Column == codigoGridColumn)
                            e.Style.Text = ev.Codigo.ToString();
                        else if (e.Column == tipoGridColumn)
                            e.Style.Text = EnumHelper.GetDescricao(ev.Tipo);
                        else if (e.Column == descricaoGridColumn)
                            e.Style.Text = ev.Descricao;
                    }
                }
            }
        }

        /// <summary>
        /// Points the error at the employee box when no sheet exists, otherwise at the tree; valid
        /// only with a calculation whose competence is not Competencia.MinValue.
        /// </summary>
        void calculoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
        	if (folhaFuncEditado == null)
        	{
	            e.IsValid = false;
        	    e.ErrorMessage = string.Format("O {0} não foi selecionado", Funcionario.DescricaoTela);
        	    calculoCustomValidator.ControlToValidate = funcionarioTextBox;
        	}
            else
            {
            	e.IsValid = calculoEditado != null && calculoEditado.Competencia != Competencia.MinValue;
                e.ErrorMessage = "O cálculo não foi selecionado";
        	    calculoCustomValidator.ControlToValidate = calculoTreeView;
            }
        }
        
        /// <summary>
        /// Reacts only to a nonzero employee typed by the user, not to the one Atualiza sets.
        /// </summary>
        void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (funcionarioTextBox.IdFuncionario != 0 && !atualizando)
            {
                if (CalculoEditado != null)
                {
                    // Rejected when dismissed as of the competence's start date, unless the
                    // dismissal falls in the calculation's own competence.
                    if (funcionarioTextBox.FuncionarioSelecionado.EstaDemitido(CalculoEditado.Competencia.DataInicial) && new Competencia(funcionarioTextBox.FuncionarioSimplificadoSelecionado.DataDemissao) != CalculoEditado.Competencia)
                    {
            	    	MessageBox.Show(this, string.Format("O {0} selecionado não pode ter folhas importadas neste cálculo, pois o mesmo encontra-se demitido.", Funcionario.DescricaoTela), "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        funcionarioTextBox.IdFuncionario = 0;
                        funcionarioTextBox.Focus();
                        return;
                    }
                    
                    // Rejected when the admission month is later than the competence month.
                    if (funcionarioTextBox.FuncionarioSelecionado.DataAdmissao.ParaMesAno() > CalculoEditado.Competencia.ParaMesAno())
                    {
            	    	MessageBox.Show(this, string.Format("O {0} selecionado não pode ter folhas importadas neste cálculo, pois o mesmo foi admitido após a competência informada.", Funcionario.DescricaoTela), "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        funcionarioTextBox.IdFuncionario = 0;
                        funcionarioTextBox.Focus();
                        return;
                    }

                    // A null or empty filial list accepts any employee; otherwise the employee's
                    // filial must be in it.
                    if (CalculoEditado.Filiais?.Count > 0 && !CalculoEditado.Filiais.Contains(funcionarioTextBox.FuncionarioSelecionado.IdFilial))
                    {
                        MessageBox.Show(this, string.Format("O {0} selecionado não pode ter folhas importadas neste cálculo, pois não pertence às filiais definidas no cálculo.", Funcionario.DescricaoTela), "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        funcionarioTextBox.IdFuncionario = 0;
                        funcionarioTextBox.Focus();
                        return;
                    }
                }
                                        
                if (folhaFuncCollectionEditado != null)
                {
                	// An existing sheet is handed to the host through EditaFolhaFuncionario;
                	// otherwise a new empty sheet for this employee is started and loaded.
                	folhaFuncEditado = folhaFuncCollectionEditado.GetFolhaFuncionario(funcionarioTextBox.IdFuncionario);
                	
                	if (folhaFuncEditado == null)
                	{
                		folhaFuncEditado = new FolhaFuncionario();
                		folhaFuncEditado.IdFuncionario = funcionarioTextBox.IdFuncionario;
    	                Atualiza();
	                }
                	else
                	{
	                    if (EditaFolhaFuncionario != null)
    	                    EditaFolhaFuncionario(new FolhaFuncionarioEventArgs(folhaFuncEditado, calculoEditado));
        	        }
                }
                else
        	    	MessageBox.Show(this, string.Format("Não existe nenhum cálculo definido e selecionado para o lançamento da folha deste {0}.{1}Por favor, selecione um período de cálculo válido", Funcionario.DescricaoTela, Environment.NewLine), "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
		void eventosCalculadosCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// The sheet needs at least one computed item.
			e.IsValid = folhaFuncEditado != null && folhaFuncEditado.QtdeEventosCalculados > 0;
		}

		/// <summary>
		/// Both grids fill the same panel, so BringToFront picks the visible one: the employee tab
		/// shows calculations, the calculation tab shows employee sheets. Each tree's first node is
		/// selected.
		/// </summary>
		void treesTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			LimpaCamposControl();

		    if (treesTabControl.SelectedIndex == 1)
		    {
		        funcionarioTreeView.SelectedNode = funcionarioTreeView.Nodes[0];
                calculoGrid.BringToFront();
		    }
		    else
		    {
		        calculoTreeView.SelectedNode = calculoTreeView.Nodes[0];
                funcGrid.BringToFront();
		    }
		}

		/// <summary>
		/// LimpaCamposControl clears funcionarioEditado, so the employee is read again after it.
		/// </summary>
		void funcionarioTreeView_SelecionouFuncionario(object sender, FuncionarioTreeViewEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			
			LimpaCamposControl();
			
			funcionarioEditado = FuncionarioBiz.Le(e.Funcionario.Id);
			calculoGrid.DataSource = GetCalculosDoFuncionario();
			calculoGrid.Reload();
			
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns null without a loaded employee; otherwise the employee's payroll calculations
		/// ordered by Competencia descending, newest first.
		/// </summary>
		Calculo [] GetCalculosDoFuncionario()
		{
			Calculo [] calculos = null;

			if (funcionarioEditado != null)
			{
    			var filtro = new CalculoFiltro();
    			filtro.AdicionaFuncionario(funcionarioEditado.Id);
                filtro.TipoFolhaGerada = TipoFolhaGerada.FolhaPagamento;
    			
    			calculos = CalculoBiz.Busca(filtro);
    			Array.Sort(calculos, new ReflectionComparer(typeof(Calculo), "Competencia", TipoOrdenacao.Decrescente));
            }
	
			return calculos;
		}

		void calculoGrid_RowSelectionChanged(object sender, RowSelectionChangedEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			
			var collection = calculoGrid.DataSource as IList;
			// Grid row numbers start one above list indices, so row 1 maps to item 0.
			calculoEditado = collection[e.SelectedRows[0] - 1] as Calculo;
            calculoLabel.Text = string.Format("Cálculo {0} de {1}", EnumHelper.GetDescricao(calculoEditado.TipoFolha), calculoEditado.Competencia);
			folhaFuncCollectionEditado = FolhaFuncionarioBiz.Busca(calculoEditado);

			// The sheet is looked up only when an employee was chosen in the tree. When that
			// employee has no sheet in this calculation, a new empty sheet is started.
			if (funcionarioEditado != null && funcionarioEditado.Id != 0)
			{
				folhaFuncEditado = folhaFuncCollectionEditado.GetFolhaFuncionario(funcionarioEditado.Id);
				if (folhaFuncEditado == null)
				{
					folhaFuncEditado = new FolhaFuncionario();
					folhaFuncEditado.IdFuncionario = (uint)funcionarioEditado.Id;
				}
				Atualiza();
			}
			
			// Unlike the tree path, edit state is not cleared first, so the employee picked in the
			// employee tree is kept.
			HabilitaCamposInclusao(calculoEditado != null);

            if (calculoEditado != null)
            {
                eventoTextBox.Competencia = calculoEditado.CompetenciaTabela;
                filiaisTextBox.SetFilialFiltro(calculoEditado?.Filiais);
                filiaisTextBox.Selecionados = calculoEditado?.Filiais.ToArray();
            }
            else
            {
                filiaisTextBox.LimpaFiliaisFiltro();
                filiaisTextBox.Selecionados = new ushort[0];
            }
            
            if (calculoEditado?.Filiais.Count > 1)
                filiaisToolTip.SetToolTip(filiaisDescricaoLabel, filiaisTextBox.FilialBiz.GetIdentificacaoFiliais(calculoEditado.Filiais));
            else
                filiaisToolTip.RemoveAll();
            
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Picking a competence or year in the tree clears the screen and the employee grid until a
		/// calculation is chosen.
		/// </summary>
		void calculoTreeView_SelecionouCompetencia(object sender, CompetenciaTreeViewEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			
			LimpaCamposControl();
			funcGrid.DataSource = null;
			funcGrid.Reload();
			
			Cursor = Cursors.Default;
        }

		void calculoTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			
			LimpaCamposControl();
			funcGrid.DataSource = null;
			funcGrid.Reload();

			Cursor = Cursors.Default;
        }

        /// <summary>
        /// Window painting is locked while the tree reloads, and the selected competence is
        /// restored afterwards.
        /// </summary>
        public void AtualizaCalculosDefinidos()
        {
			Cursor = Cursors.WaitCursor;

			Win32.LockWindowUpdate(this);
			
			var competenciaAtual = calculoTreeView.CompetenciaSelecionada;
			calculoTreeView.Reload();
            if (competenciaAtual != null)
			    calculoTreeView.CompetenciaSelecionada = competenciaAtual;

			calculoGrid.DataSource = GetCalculosDoFuncionario();
			calculoGrid.Reload();
			
			Win32.UnlockWindowUpdate();

			Cursor = Cursors.Default;
        }

		/// <summary>
		/// Caps the accumulated INSS at the table ceiling. Example: ceiling 7000 and accumulated
		/// 8000 give 7000; accumulated 5000 stays 5000; no table or calculation gives 0.
		/// </summary>
		decimal GetValorBaseINSS(decimal valorAcumuladoINSS)
		{
			AliquotaINSS aliquotaReferencia = BuscaAliquotaINSSVigente(valorAcumuladoINSS);
			return aliquotaReferencia != null ? (aliquotaReferencia.ValorLimite <= valorAcumuladoINSS ? aliquotaReferencia.ValorLimite : valorAcumuladoINSS) : 0;
		}
		
		/// <summary>
		/// Finds the INSS table for the competence month and the calculation's FinalFolha; shows a
		/// message when none exists and returns null without a calculation.
		/// </summary>
		AliquotaINSS BuscaAliquotaINSSVigente(decimal valorAcumuladoINSS)
		{
			var aliquotaReferencia = default(AliquotaINSS);
			
			if (calculoEditado != null)
			{
				INSS tabelaINSS = INSSBiz.BuscaTabelaVigente(calculoEditado.Competencia.ParaMesAno(), calculoEditado.FinalFolha);
				if (tabelaINSS != null)
					aliquotaReferencia = tabelaINSS.GetAliquotaReferencia(valorAcumuladoINSS);
				else
					MessageBox.Show(this, string.Format("Não existe alíquota de INSS cadastrada para a competência {0}", calculoEditado.Competencia), "Composição de Valores", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			
			return aliquotaReferencia;
		}

		/// <summary>
		/// Passes when no table is found; otherwise the on-screen INSS base must not exceed the
		/// ceiling.
		/// </summary>
		void baseINSSCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
            e.IsValid = true;

			AliquotaINSS aliquotaReferencia = BuscaAliquotaINSSVigente(salContINSSTextBox.Valor);
			if (aliquotaReferencia != null)
				e.IsValid = salContINSSTextBox.Valor <= aliquotaReferencia.ValorLimite;
		}

        /// <summary>
        /// Passes the periods from INSSBiz.GetPeriodosEmpresarial to the calculation tree.
        /// </summary>
        public void AtualizaArvore()
        {
		    var periodosEmpresarial = INSSBiz.GetPeriodosEmpresarial();
		    calculoTreeView.PeriodosEmpresarial = periodosEmpresarial;
        }

        /// <summary>
        /// Selecting the root of either tree empties the grid that depends on it.
        /// </summary>
        private void calculoTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
        {
            funcGrid.DataSource = null;
            funcGrid.Reload();
        }

        void funcionarioTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
        {
            calculoGrid.DataSource = null;
            calculoGrid.Reload();
        }
    }
}
