/*
 * Shows the result of a benefits calculation as a filterable grid, one row per employee or
 * dependent benefit, with running totals for base value, surcharges and calculated value. The
 * constructor stores the results; the Resultados setter then resets the cached rows and calls
 * SetResultadoCalculo, which fills the filters and does the first grid build. Each later filter
 * change runs AtualizaGrid. AtualizaGrid flattens the results once through BeneficiosCalculados,
 * keeps the rows that pass the company, filial, department, sheet type, benefit, value type and
 * employee filters, and sums them. Employees and benefits come from per-company caches that both
 * the filter pass and the cell painter read.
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
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Objetos.Beneficios;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using EnumHelper = WK.EnumHelper;

namespace FPCalcBenef
{
    /// <summary>
    /// A form that gets its data only through the constructor. The grid holds
    /// BeneficioFuncionarioEmpresa rows, and most columns are painted on demand in
    /// beneficiosGrid_LoadCellStyle rather than bound.
    /// </summary>
    public class ResultadoCalculoBeneficioForm : DataForm
    {
        #region Attributes

        /// <summary>
        /// Set to true while SetResultadoCalculo fills the filters. The tree and filter handlers
        /// check it so that they do not rebuild the grid for each control that changes during that
        /// setup.
        /// </summary>
        private bool atualizando;
        /// <summary>
        /// Created lazily for the current company. The AbriuEmpresa handler points it at the newly
        /// opened company, and Dispose releases it.
        /// </summary>
        private BeneficioFuncionarioBiz beneficioFuncionarioBiz;
        /// <summary>
        /// The flattened rows from every result, built on first read of BeneficiosCalculados. The
        /// Resultados setter sets it back to null so the next read rebuilds it.
        /// </summary>
        private List<BeneficioFuncionarioEmpresa> beneficiosCalculados;
        private ResultadoCalculoBeneficio[] resultados;
        /// <summary>
        /// Cache of benefits keyed by company, then by benefit id. A stored null means that lookup
        /// was already tried.
        /// </summary>
        private Dictionary<AbreEmpresaResult, Dictionary<ushort, Beneficio>> dictBeneficios;
        /// <summary>
        /// Cache of employees keyed by company, then by employee id. GetFuncionariosValidosTree and
        /// the cell painter both fill it.
        /// </summary>
        private Dictionary<AbreEmpresaResult, Dictionary<uint, Funcionario>> dictFuncionarios;
        private IContainer components;
        private WKTabControl tabControl;
        private TabPage filialTabPage;
        private TabPage deptoTabPage;
        private Panel treePanel;
        private Panel resultadoPanel;
        private GroupBox resultadoGroupBox;
        private Panel groupBoxPanel;
        private WKGridColumn codigoGridColumn;
        private WKGridColumn funcionarioGridColumn;
        private WKGridColumn valorBaseGridColumn;
        private WKGridColumn valorCalculadoGridColumn;
        private WKGridColumn tipoValorGridColumn;
        private WKGridColumn planoGridColumn;
        private WKGridColumn tipoFolhaGridColumn;
        private FilialTreeViewSelecao filialTreeView;
        private DepartamentoTreeViewSelecao deptoTreeView;
        private WKGridColumn acrescimoGridColumn;
        private TabPage empresasTabPage;
        private EmpresasFiliaisTreeView empresasTreeView;
        private WKGridColumn beneficioGridColumn;
        private Panel filtroPanel;
        private GroupBox filtroGroupBox;
        private WKToolTipLabel descricaoFuncLabel;
        private Label funcLabel;
        private WKToolTipLabel descricaoBeneficioLabel;
        private Label label1;
        private Label label2;
        private FuncionarioTextBoxSelecaoMultipla funcionarioTextBox;
        private BeneficioTextBox beneficioTextBox;
        private Button okButton;
        private Panel beneficiosPanel;
        private WKGrid beneficiosGrid;
        private WKSplitter verticalSplitter;
        private WKGridColumn tipoBeneficioGridColumn;
        private Label label3;
        private TipoFolhaCheckableTextBox tipoFolhaTextBox;
        private BaseEnumComboBox tipoValorComboBox;
        private GroupBox totalizacaoGroupBox;
        private WKValorTextBox valorTotalTextBox;
        private WKValorTextBox acrescimosTotalTextBox;
        private WKValorTextBox valorBaseTotalTextBox;
        private Label label6;
        private Label label5;
        private Label label4;
        private WKGridColumn dependenteGridColumn;
        private WKGridColumn idadeFuncGridColumn;
        private WKGridColumn idadeDepGridColumn;
        private WKGridColumn subsidioGridColumn;
        private WKGridColumn empresaGridColumn;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Set by the caller. MostrarMultiEmpresa combines it with the office-copy setting. When it
        /// is true, GetFuncionariosValidosTree filters branches by each company's active branches
        /// and not by the filial tree.
        /// </summary>
        private bool VisualizarMultiEmpresa { get; set; }

        private BeneficioFuncionarioBiz BeneficioFuncionarioBiz
        {
            get
            {
                return this.beneficioFuncionarioBiz ??
                       (this.beneficioFuncionarioBiz = new BeneficioFuncionarioBiz(RadarInstance.EmpresaAtual));
            }
        }

        /// <summary>
        /// Created on first access, so callers always get a dictionary, never null.
        /// </summary>
        public Dictionary<AbreEmpresaResult, Dictionary<ushort, Beneficio>> DictBeneficios
        {
            get
            {
                return this.dictBeneficios ??
                       (this.dictBeneficios =
                        new Dictionary<AbreEmpresaResult, Dictionary<ushort, Beneficio>>());
            }
        }

        public Dictionary<AbreEmpresaResult, Dictionary<uint, Funcionario>> DictFuncionarios
        {
            get
            {
                return this.dictFuncionarios ??
                       (this.dictFuncionarios = new Dictionary<AbreEmpresaResult, Dictionary<uint, Funcionario>>());
            }
        }

        /// <summary>
        /// Builds the row list once and then returns the same instance until Resultados is set
        /// again. Results without a calculation are skipped. Each remaining result either supplies
        /// its own BeneficiosCalculados or has them read from storage for its company. If there are
        /// no results, or none has a calculation, the list stays empty.
        /// </summary>
        private List<BeneficioFuncionarioEmpresa> BeneficiosCalculados
        {
            get
            {
                if (this.beneficiosCalculados == null)
                {
                    this.beneficiosCalculados =
                        new List<BeneficioFuncionarioEmpresa>();

                    if (this.Resultados == null || this.Resultados.Length == 0 ||
                        this.Resultados.All(x => x.Calculo == null))
                    {
                        return this.beneficiosCalculados;
                    }

                    foreach (ResultadoCalculoBeneficio resultadocalculo in this.Resultados)
                    {
                        if (resultadocalculo.Calculo == null)
                            continue;

                        // Preloaded values take priority. The storage read only happens when a
                        // result carries none.
                        IEnumerable<BeneficioCalculadoValores> collection =
                            resultadocalculo.BeneficiosCalculados ??
                            this.GetBeneficiosCalculados(resultadocalculo.Empresa,
                                                         resultadocalculo.Calculo);

                        // Count() enumerates the sequence, which may already run the
                        // storage-backed enumeration here.
                        if (collection != null && collection.Count() > 0)
                        {
                            this.beneficiosCalculados.AddRange(
                                GetBeneficiosCalculados(resultadocalculo.Empresa,
                                                        resultadocalculo.Calculo.MesAno,
                                                        collection));
                        }
                    }
                }

                return this.beneficiosCalculados;
            }
        }

        /// <summary>
        /// Walks every benefit value and every employee under it, and appends the rows straight
        /// onto the beneficiosCalculados field as it goes. Each row carries the company and period,
        /// so later steps can tell rows from different results apart.
        /// </summary>
        private List<BeneficioFuncionarioEmpresa> GetBeneficiosCalculados(
            AbreEmpresaResult empresa, MesAno mesAno,
            IEnumerable<BeneficioCalculadoValores> collection)
        {
            List<BeneficioFuncionarioEmpresa> retorno =
                new List<BeneficioFuncionarioEmpresa>();

            if (collection != null && collection.Count() > 0)
            {
                foreach (BeneficioCalculadoValores beneficiosCalculadosValores in collection)
                {
                    foreach (BeneficioCalculadoFuncionario beneficiosCalculadosFunc in beneficiosCalculadosValores)
                    {
                        // A titular row appears only when it has a positive calculated value or at
                        // least one surcharge. An employee with value 0 and no surcharges gets no
                        // row of their own.
                        if (beneficiosCalculadosFunc.ValorCalculado > 0 ||
                            beneficiosCalculadosFunc.Acrescimos.Any())
                        {
                            this.beneficiosCalculados
                                .Add(new BeneficioFuncionarioEmpresa(empresa, mesAno,
                                                                     beneficiosCalculadosValores,
                                                                     beneficiosCalculadosFunc));
                        }

                        // Dependents are added whatever their value. For example, a titular at
                        // zero with two dependents yields exactly two rows, both for the
                        // dependents. Each dependent row is a new BeneficioCalculadoFuncionario
                        // built from the titular plus that dependent's value.
                        foreach (BeneficioCalculadoValor beneficiosCalculadosDepValor in beneficiosCalculadosFunc.Dependentes)
                        {
                            BeneficioCalculadoFuncionario beneficiosCalculadosDepFunc =
                                new BeneficioCalculadoFuncionario(beneficiosCalculadosFunc,
                                                                  beneficiosCalculadosDepValor);
                            this.beneficiosCalculados
                                .Add(new BeneficioFuncionarioEmpresa(empresa, mesAno,
                                                                     beneficiosCalculadosValores,
                                                                     beneficiosCalculadosDepFunc));
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Opens a biz bound to the result's own company and disposes it once the read returns.
        /// This is what lets results from several companies be loaded in one form.
        /// </summary>
        private IEnumerable<BeneficioCalculadoValores> GetBeneficiosCalculados(AbreEmpresaResult empresa, CalculoBeneficio calculo)
        {
            using (BeneficioFuncionarioBiz beneficioFuncionarioBiz = new BeneficioFuncionarioBiz(empresa))
                return GetBeneficiosCalculados(beneficioFuncionarioBiz, calculo);
        }

        /// <summary>
        /// Reads the stored calculation. When nothing is found it returns an empty array, not null,
        /// so callers can enumerate it directly. Otherwise it returns the employee values for the
        /// calculation's sheet type.
        /// </summary>
        public IEnumerable<BeneficioCalculadoValores> GetBeneficiosCalculados (
            BeneficioFuncionarioBiz beneficioFuncionarioBiz, CalculoBeneficio calculo)
        {
            var beneficioCalculado = beneficioFuncionarioBiz.LeCalculado(calculo);
            if (beneficioCalculado != null)
                return beneficioCalculado.GetFuncionarios(calculo.TipoFolha);
            return new BeneficioCalculadoValores[0];
        }

        /// <summary>
        /// The getter never returns null: an empty array stands in when nothing is set. Setting it
        /// drops the cached rows and rebuilds the filters and grid immediately.
        /// </summary>
        private ResultadoCalculoBeneficio[] Resultados
        {
            get { return this.resultados ?? (this.resultados = new ResultadoCalculoBeneficio[0]); }
            set
            {
                this.resultados = value;
                this.beneficiosCalculados = null;
                this.SetResultadoCalculo();
            }
        }

        /// <summary>
        /// The grid's data source, seen as an IList. If the grid has no source yet, an ArrayList is
        /// installed first, so AtualizaGrid can always clear and add.
        /// </summary>
        private IList List
        {
            get
            {
                if (this.beneficiosGrid.DataSource == null)
                {
                    this.beneficiosGrid.DataSource = new ArrayList();
                }

                return this.beneficiosGrid.DataSource as IList;
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Besides releasing designer components and the biz, it detaches from the static
        /// AbriuEmpresa event. A static event keeps a reference to its subscribers, so without this
        /// the handler would keep firing on a closed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                this.beneficioFuncionarioBiz?.Dispose();

                RadarInstance.AbriuEmpresa -= RadarInstance_AbriuEmpresa;
            }

            // The result and cache references are released on both dispose paths, not only when
            // disposing is true.
            this.resultados = null;
            this.dictBeneficios = null;
            this.dictFuncionarios = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent must run first, because assigning Resultados fills controls that it
        /// creates.
        /// </summary>
        public ResultadoCalculoBeneficioForm(ResultadoCalculoBeneficio[] resultados, bool multiEmpresa)
        {
            InitializeComponent();
            RadarInstance.AbriuEmpresa += RadarInstance_AbriuEmpresa;

            // This assignment does more than store the data. The setter runs SetResultadoCalculo,
            // which sets the title and filters and performs the first grid build.
            this.Resultados = resultados;
            this.VisualizarMultiEmpresa = multiEmpresa;

            // The employee picker's reference date is the end of the first result's period. With
            // no results, or a first result without a calculation (a company left out as locked), it
            // falls back to DateTime.MinValue.
            this.funcionarioTextBox.DataBase = resultados?.FirstOrDefault()?.Calculo?.MesAno.DataFinal ?? DateTime.MinValue;

            // Points context help at the installation help folder and at the payroll module's help
            // file.
            base.ContextHelp.HelpPath = RadarInstalacao.DiretorioAjuda;
            base.ContextHelp.ContextHelpFileName = Modulo.FolhaPagamento.ToString() + ".ContextHelp";

            //Label Funcionários
            this.funcLabel.Text = string.Format("{0}:", Funcionario.DescricaoTela.FirstCharToUpper());
        }

        #endregion Constructor

        #region MétodosPrivados

        /// <summary>
        /// Runs whenever another company is opened in the application. The tabs are re-enabled for
        /// the new company's settings, and an already created biz is moved to that company. The
        /// cached dictionaries are not touched, because they are keyed by company.
        /// </summary>
        private void RadarInstance_AbriuEmpresa(object sender, EmpresaEventArgs e)
        {
            this.AtualizarTreeEmpresas();

            if (this.beneficioFuncionarioBiz != null)
                this.beneficioFuncionarioBiz.Empresa = e.Empresa;
        }

        /// <summary>
        /// Multi-company view needs both conditions: the caller asked for it, and the open company
        /// is an office copy.
        /// </summary>
        private bool MostrarMultiEmpresa()
        {
            return EhCopiaEscritorio() && VisualizarMultiEmpresa;
        }

        /// <summary>
        /// Tab indexes follow the order in which InitializeComponent adds the pages: 0 is
        /// companies, 1 is filial, 2 is department. Multi-company view enables only the companies
        /// tab. Otherwise only filial and department are enabled, and filial is selected.
        /// </summary>
        private void AtualizarTreeEmpresas()
        {
            bool mostrarMultiEmpresa = MostrarMultiEmpresa();

            this.tabControl.EnableTab(0, mostrarMultiEmpresa);

            this.tabControl.EnableTab(1, !mostrarMultiEmpresa);
            this.tabControl.EnableTab(2, !mostrarMultiEmpresa);

            this.tabControl.SelectTab(mostrarMultiEmpresa ? 0 : 1);
        }

        /// <summary>
        /// The &amp;&amp; short-circuit means no company personalization is read when no company is
        /// open, and the result is false.
        /// </summary>
        private bool EhCopiaEscritorio()
        {
            return RadarInstance.TemEmpresaAberta &&
                   RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual).CopiaEscritorio;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the grid from the cached rows. Filters are applied in this order:
        /// company/filial/department tree, sheet type, benefit, value type, employee. A row that
        /// fails one is skipped before the next is checked. Only rows that pass add to the totals,
        /// so the totals always match what the grid shows. BeginUpdate and EndUpdate bracket the
        /// work so the grid repaints once.
        /// </summary>
        private void AtualizaGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            this.beneficiosGrid.GridControl.BeginUpdate();
            this.List.Clear();

            decimal valor = default(decimal);
            decimal valorBase = default(decimal);
            decimal acrescimos = default(decimal);

            // Computed once per rebuild rather than per row, because it may load employees from
            // storage.
            var funcionariosValidos = GetFuncionariosValidosTree();

            foreach (BeneficioFuncionarioEmpresa beneficiosCalculadosFunc in this.BeneficiosCalculados)
            {
                var empresa = beneficiosCalculadosFunc.Empresa;
                if (empresa == null) continue;

                // Rows are matched by the company key string and employee id. A row whose company
                // had no employee pass the tree filters is dropped.
                bool valido = (funcionariosValidos.ContainsKey(empresa.Empresa) && funcionariosValidos[empresa.Empresa].Contains(beneficiosCalculadosFunc.IdFuncionario));
                if (!valido) continue;
                // Nenhum means no sheet types are selected, and then every sheet type is accepted.
                // Otherwise the row's sheet type must be one of the checked flags.
                valido = (this.tipoFolhaTextBox.ItensSelecionados == TipoFolha.Nenhum) ||
                         (this.tipoFolhaTextBox.ItensSelecionados.HasFlag(beneficiosCalculadosFunc.TipoFolha));
                if (!valido) continue;

                // A benefit id of 0 means no benefit is picked, so every benefit passes.
                valido = (this.beneficioTextBox.IdBeneficio == 0) ||
                         (beneficiosCalculadosFunc.Beneficio.IdBeneficio == this.beneficioTextBox.IdBeneficio);
                if (!valido) continue;

                // An enum value of 0 in the value type combo is treated as no filter. Any other
                // value must equal the row's value type.
                valido = ((TipoValorBeneficioCalculado)this.tipoValorComboBox.SelectedEnumValue == 0) ||
                         (beneficiosCalculadosFunc.Beneficio.TipoValorBeneficioCalculado ==
                             (TipoValorBeneficioCalculado)this.tipoValorComboBox.SelectedEnumValue);
                if (!valido) continue;

                // With no employees selected every employee passes. Otherwise the row's id must be
                // among the selected ids.
                valido = (this.funcionarioTextBox.ItensSelecionados.Length == 0) ||
                         (this.funcionarioTextBox.GetIdsSelecionados<uint>().Contains(beneficiosCalculadosFunc
                                                                                          .IdFuncionario));
                if (!valido) continue;

                // Totals add up the visible rows. For example, two rows with calculated values of
                // 100,00 and 50,00 show 150,00 in the value total.
                valor += beneficiosCalculadosFunc.Beneficio.ValorCalculado;
                valorBase += beneficiosCalculadosFunc.Beneficio.ValorBase;
                // Surcharges count as the sum of each row's own surcharge values. For example, a
                // row with surcharges of 10 and 5 adds 15.
                acrescimos += beneficiosCalculadosFunc.Beneficio.Acrescimos.Sum(x => x.ValorCalculado);

                this.List.Add(beneficiosCalculadosFunc);
            }

            this.beneficiosGrid.Reload();

            this.valorTotalTextBox.Valor = valor;
            this.valorBaseTotalTextBox.Valor = valorBase;
            this.acrescimosTotalTextBox.Valor = acrescimos;

            // After a rebuild the grid scrolls so that the last row is visible.
            if (this.beneficiosGrid.RowCount > 0)
            {
                this.beneficiosGrid.GridControl.ScrollCellInView(this.beneficiosGrid.RowCount, 1);
            }

            this.beneficiosGrid.GridControl.EndUpdate();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// With no companies checked, the row keeps its own company. Otherwise the checked company
        /// with the same key is returned, or null if the row's company is not checked, which drops
        /// the row.
        /// </summary>
        private AbreEmpresaResult GetEmpresa(ICollection<AbreEmpresaResult> empresasMarcadas,
                                             AbreEmpresaResult empresa)
        {
            return (empresasMarcadas == null || empresasMarcadas.Count == 0)
                       ? empresa
                       : empresasMarcadas.FirstOrDefault(x => x.Empresa == empresa.Empresa);
        }

        /// <summary>
        /// A null or empty set of branch ids means no branch filter is applied.
        /// </summary>
        private bool FilialIsOk(Funcionario func, ICollection<ushort> idsFiliaisSelecionadas)
        {
            return (idsFiliaisSelecionadas == null) || (idsFiliaisSelecionadas.Count == 0) ||
                   (idsFiliaisSelecionadas.Contains(func.IdFilial));
        }

        /// <summary>
        /// A null or empty set of department ids means no department filter is applied.
        /// </summary>
        private bool DepartamentoIsOk(Funcionario func, ICollection<ushort> idsDeptosSelecionados)
        {
            return (idsDeptosSelecionados == null) || (idsDeptosSelecionados.Count == 0) ||
                   (idsDeptosSelecionados.Contains(func.IdDepartamento));
        }

        /// <summary>
        /// Maps each company key to the ids of employees that pass the company, branch and
        /// department trees. Employees are loaded through the cache, and rows whose employee cannot
        /// be loaded are left out. The branch filter comes from the company's active branches in
        /// multi-company view, and from the filial tree otherwise.
        /// </summary>
        private Dictionary<string, List<uint>> GetFuncionariosValidosTree()
        {
            Dictionary<string, List<uint>> funcionariosValidos = new Dictionary<string, List<uint>>();

            AbreEmpresaResult[] empresas = this.empresasTreeView.GetEmpresasMarcadas();
            foreach (BeneficioFuncionarioEmpresa beneficiosCalculados in this.BeneficiosCalculados)
            {
                AbreEmpresaResult empresa = GetEmpresa(empresas, beneficiosCalculados.Empresa);
                if (empresa == null) continue;

                Funcionario funcionario = GetFuncionario(empresa, beneficiosCalculados.IdFuncionario);
                if (funcionario == null) continue;

                if (!FilialIsOk(funcionario, this.VisualizarMultiEmpresa ? empresa.FiliaisAtivas : this.filialTreeView.TreeControl.IdsSelecionados)) continue;
                if (!DepartamentoIsOk(funcionario, this.deptoTreeView.TreeControl.IdsSelecionados)) continue;

                if (!funcionariosValidos.ContainsKey(empresa.Empresa))
                {
                    funcionariosValidos.Add(empresa.Empresa, new List<uint>());
                }

                // The same employee appears once per benefit and once per dependent, so the id is
                // added only the first time.
                if (!funcionariosValidos[empresa.Empresa].Contains((uint) funcionario.Id))
                {
                    funcionariosValidos[empresa.Empresa].Add((uint) funcionario.Id);
                }
            }

            return funcionariosValidos;
        }

        /// <summary>
        /// Tree and picker handlers refresh only after setup has finished. SetResultadoCalculo does
        /// its own build.
        /// </summary>
        private void filialTreeView_FilialChecked(object sender, FilialTreeViewEventArgs e)
        {
            if (!this.atualizando)
            {
                this.AtualizaGrid();
            }
        }

        private void deptoTreeView_DepartamentoChecked(object sender, DepartamentoTreeViewEventArgs e)
        {
            if (!this.atualizando)
            {
                this.AtualizaGrid();
            }
        }

        private void funcTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (!this.atualizando)
            {
                this.AtualizaGrid();
            }
        }

        /// <summary>
        /// Two-level cache lookup. On a miss the employee is read through a FuncionarioBiz for that
        /// company, and the result is stored even when it is null. A second request for an id that
        /// was not found therefore returns null from the cache without reading storage again.
        /// </summary>
        private Funcionario GetFuncionario(AbreEmpresaResult empresa, uint idFuncionario)
        {
            Funcionario funcionario;
            Dictionary<uint, Funcionario> dictFuncionarios;

            this.DictFuncionarios.TryGetValue(empresa, out dictFuncionarios);
            if (dictFuncionarios != null)
            {
                if (dictFuncionarios.TryGetValue(idFuncionario, out funcionario))
                {
                    return funcionario;
                }
            }
            else
            {
                // A new inner dictionary for a company seen for the first time. It is stored in
                // the outer cache after the read.
                dictFuncionarios = new Dictionary<uint, Funcionario>();
            }

            using (FuncionarioBiz biz = new FuncionarioBiz(empresa))
            {
                funcionario = biz.Le(idFuncionario);
            }

            dictFuncionarios[idFuncionario] = funcionario;
            this.DictFuncionarios[empresa] = dictFuncionarios;

            return funcionario;
        }

        /// <summary>
        /// Works like GetFuncionario, but for benefits: a cached null stops repeated reads of a
        /// missing benefit.
        /// </summary>
        private Beneficio GetBeneficio(AbreEmpresaResult empresa, ushort idBeneficio)
        {
            Beneficio beneficio;
            Dictionary<ushort, Beneficio> dictBeneficios;

            this.DictBeneficios.TryGetValue(empresa, out dictBeneficios);
            if (dictBeneficios != null)
            {
                if (dictBeneficios.TryGetValue(idBeneficio, out beneficio))
                {
                    return beneficio;
                }
            }
            else
            {
                dictBeneficios = new Dictionary<ushort, Beneficio>();
            }

            using (BeneficioBiz biz = new BeneficioBiz(empresa))
            {
                beneficio = biz.Le(idBeneficio);
            }

            dictBeneficios[idBeneficio] = beneficio;
            this.DictBeneficios[empresa] = dictBeneficios;

            return beneficio;
        }

        /// <summary>
        /// Paints one cell at a time for a row. The company column is bound by its mapping name and
        /// is not handled here. If the employee or their payroll information cannot be found, the
        /// method returns before any column is set, so those cells keep their defaults. Columns are
        /// matched by object reference, and each branch returns once its text is set.
        /// </summary>
        private void beneficiosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            if (!(e.DataSource is BeneficioFuncionarioEmpresa beneficioFuncionarioEmpresa))
                return;

            Funcionario funcionario = GetFuncionario(beneficioFuncionarioEmpresa.Empresa,
                                                     beneficioFuncionarioEmpresa.IdFuncionario);
            if (funcionario == null)
                return;

            FuncionarioFolhaInformacaoAdicional folhaInformacaoAdicional =
                funcionario.GetInformacaoAdicional(Modulo.FolhaPagamento) as
                FuncionarioFolhaInformacaoAdicional;
            if (folhaInformacaoAdicional == null)
                return;

            // May be null when the benefit no longer exists. The benefit-dependent columns below
            // fall back to empty text or defaults in that case.
            var beneficio = GetBeneficio(beneficioFuncionarioEmpresa.Empresa,
                                         beneficioFuncionarioEmpresa.Beneficio.IdBeneficio);

            if (e.Column == this.codigoGridColumn)
            {
                e.Style.Text = funcionario?.Codigo.ToString() ?? string.Empty;
                return;
            }

            if (e.Column == this.funcionarioGridColumn)
            {
                e.Style.Text = funcionario?.Nome ?? string.Empty;
                return;
            }

            if (e.Column == this.valorBaseGridColumn)
            {
                // Money values are shown with two decimal places.
                e.Style.Text = Conversao.ParaString(beneficioFuncionarioEmpresa.Beneficio.ValorBase, 2);
                return;
            }

            if (e.Column == this.valorCalculadoGridColumn)
            {
                e.Style.Text = Conversao.ParaString(beneficioFuncionarioEmpresa.Beneficio.ValorCalculado, 2);
                return;
            }

            if (e.Column == this.tipoValorGridColumn)
            {
                e.Style.Text =
                    EnumHelper.GetDescricao(
                        beneficioFuncionarioEmpresa.Beneficio.TipoValorBeneficioCalculado);
                return;
            }

            // Each benefit type keeps its plans in its own subclass, so the cast must match the
            // type. Types not listed here leave the cell text as it is.
            if (e.Column == this.planoGridColumn)
            {
                switch (beneficio?.Tipo)
                {
                    case TipoBeneficio.ValeAlimentacao:
                    case TipoBeneficio.ValeRefeicao:
                    {
                        e.Style.Text = ((beneficio as BeneficioAlimentacao)
                            ?.GetDescricaoPlano(
                                                beneficioFuncionarioEmpresa.Beneficio.IdPlano)) ??
                                       string.Empty;
                        return;
                    }
                    case TipoBeneficio.PlanoSaude:
                    {
                        e.Style.Text = ((beneficio as BeneficioPlanoSaude)
                            ?.GetDescricaoPlano(
                                                beneficioFuncionarioEmpresa.Beneficio.IdPlano)) ??
                                       string.Empty;
                        return;
                    }
                    case TipoBeneficio.PrevidenciaPrivada:
                    {
                        e.Style.Text = ((beneficio as BeneficioPrevidenciaPrivada)
                            ?.GetDescricaoPlano(
                                                beneficioFuncionarioEmpresa.Beneficio.IdPlano)) ??
                                       string.Empty;
                        return;
                    }
                    case TipoBeneficio.Seguro:
                    {
                        e.Style.Text = ((beneficio as BeneficioSeguroVida)
                            ?.GetDescricaoPlano(
                                                beneficioFuncionarioEmpresa.Beneficio.IdPlano)) ??
                                       string.Empty;
                        return;
                    }
                }

                return;
            }

            if (e.Column == this.tipoFolhaGridColumn)
            {
                e.Style.Text = EnumHelper.GetDescricao(beneficioFuncionarioEmpresa.TipoFolha);
                return;
            }

            if (e.Column == this.acrescimoGridColumn)
            {
                e.Style.Text =
                    Conversao.ParaString(beneficioFuncionarioEmpresa.Beneficio.Acrescimos.Sum(x => x.ValorCalculado),
                                         2);
                return;
            }

            if (e.Column == this.beneficioGridColumn)
            {
                if (beneficio != null)
                {
                    e.Style.Text = string.Format("{0} - {1}", beneficio.Codigo,
                                                 beneficio.Descricao);
                }
                else
                {
                    e.Style.Text = string.Empty;
                }

                return;
            }

            if (e.Column == this.tipoBeneficioGridColumn)
            {
                // When the benefit is missing, the description of the enum's default value is
                // shown.
                e.Style.Text = EnumHelper.GetDescricao(beneficio?.Tipo ?? default(TipoBeneficio));
                return;
            }

            if (e.Column == this.dependenteGridColumn)
            {
                // A dependent id of 0 marks the titular's own row, so the dependent name is left
                // blank.
                if (beneficioFuncionarioEmpresa.IdDependente != 0)
                {
                    e.Style.Text = folhaInformacaoAdicional.GetDependente(beneficioFuncionarioEmpresa.IdDependente)?.Nome ?? string.Empty;
                }

                else
                {
                    e.Style.Text = string.Empty;
                }

                return;
            }

            // Discount rows show the employee's subsidy share and credit rows show the company's
            // share, each split into titular and dependent rates. Other value types leave the cell
            // unchanged. When the benefit is missing, the text is "0,00".
            if (e.Column == this.subsidioGridColumn)
            {
                switch (beneficioFuncionarioEmpresa.Beneficio.TipoValorBeneficioCalculado)
                {
                    case TipoValorBeneficioCalculado.Desconto:
                        {
                            if (beneficioFuncionarioEmpresa.IdDependente == 0)
                                e.Style.Text = beneficio?.SubsidioTitEmpregado.ToStringFormatado() ?? "0,00";
                            else
                                e.Style.Text = beneficio?.SubsidioDepEmpregado.ToStringFormatado() ?? "0,00";
                        }
                        break;
                    case TipoValorBeneficioCalculado.Credito:
                        {
                            if (beneficioFuncionarioEmpresa.IdDependente == 0)
                                e.Style.Text = beneficio?.SubsidioTitEmpresa.ToStringFormatado() ?? "0,00";
                            else
                                e.Style.Text = beneficio?.SubsidioDepEmpresa.ToStringFormatado() ?? "0,00";
                        }
                        break;
                }
                return;
            }

            if (e.Column == this.idadeFuncGridColumn)
            {
                // Age is measured on the last day of the calculation period.
                e.Style.Text = this.GetIdade(beneficioFuncionarioEmpresa, funcionario).ToString();
                return;
            }

            // Filled only for dependent rows whose dependent can still be found in the employee's
            // payroll information.
            if (e.Column == this.idadeDepGridColumn)
            {
                if (beneficioFuncionarioEmpresa.IdDependente != 0)
                {
                    Dependente dependente = folhaInformacaoAdicional.GetDependente(
                                                                             beneficioFuncionarioEmpresa.IdDependente);
                    e.Style.Text = dependente != null
                                       ? this.GetIdade(beneficioFuncionarioEmpresa, dependente).ToString()
                                       : string.Empty;
                }
                else
                    e.Style.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// Uses the period's end date rather than today, so re-opening an old result shows the ages
        /// that applied then.
        /// </summary>
        private int GetIdade(BeneficioFuncionarioEmpresa beneficio, Funcionario funcionario)
        {
            return DateTimeHelper.GetIdade(funcionario.DataNascimento, beneficio.MesAno.DataFinal);
        }

        private int GetIdade(BeneficioFuncionarioEmpresa beneficio, Dependente dependente)
        {
            return DateTimeHelper.GetIdade(dependente.DataNascimento, beneficio.MesAno.DataFinal);
        }

        /// <summary>
        /// Runs only when the first result has a calculation. The title uses that first result's
        /// period and payroll dates even if there are several results. The filter controls are
        /// reset, the company tree is limited to the companies in the results, and the grid is
        /// built. All of this happens inside the atualizando guard.
        /// </summary>
        private void SetResultadoCalculo()
        {
            if (this.Resultados == null || this.Resultados.Length == 0)
            {
                return;
            }

            CalculoBeneficio calculo = this.Resultados[0].Calculo;
            if (calculo == null)
            {
                return;
            }

            this.atualizando = true;

            this.Text = string.Format("Resultado Cálculo Benefícios - {0} - {1} a {2}",
                                      calculo.MesAno, StringHelper.FormatDateTimeToString(calculo.InicioFolha),
                                      StringHelper.FormatDateTimeToString(calculo.FinalFolha));

            // "(Nenhum)" comes first. The office sheet type and the weekly and fortnightly sheet
            // types are left out of the sheet type choices.
            List<string> tiposfolha = new List<string>(new string[] { "(Nenhum)" });
            foreach (TipoFolha tipoF in Enum.GetValues(typeof(TipoFolha)))
            {
                if (tipoF == TipoFolha.Escritorio || Calculo.FolhasSemanais.HasFlag(tipoF) ||
                    Calculo.FolhasQuinzenais.HasFlag(tipoF)) continue;

                tiposfolha.Add(tipoF.ToString());
            }
            this.tipoFolhaTextBox.Filtro = tiposfolha.ToArray();

            this.tipoValorComboBox.EnumType = typeof(TipoValorBeneficioCalculado);
            // Sets the value type combo to its first entry as the start state.
            this.tipoValorComboBox.SelectedIndex = 0;

            this.empresasTreeView.EmpresasEspecificas = resultados.Select(x => x.Empresa).ToArray();

            this.AtualizaGrid();

            // Clearing the trees after the build leaves no branch or department selected, which
            // the filters treat as all. Because atualizando is still true here, the check events
            // this raises do not trigger another rebuild.
            this.filialTreeView.CheckAll(false);
            this.deptoTreeView.CheckAll(false);
            this.atualizando = false;
        }

        private void RegistroChanged(object sender, EventArgs e)
        {
            this.AtualizaGrid();
        }

        /// <summary>
        /// Refreshes the grid unless setup is running, then adjusts the benefit and employee
        /// pickers. They are enabled only when exactly one company is checked, and they point at
        /// that company. With 0 or 2 or more companies checked they are disabled and point at the
        /// company that is currently open.
        /// </summary>
        private void AtualizaGridEmpresas()
        {
            if (!this.atualizando)
            {
                this.AtualizaGrid();
            }

            var empresas = this.empresasTreeView.GetEmpresasMarcadas();
            bool enable = empresas.Length == 1;

            this.beneficioTextBox.Enabled = enable;
            this.funcionarioTextBox.Enabled = enable;

            AbreEmpresaResult empresa = empresas.Length == 1 ? empresas[0] : RadarInstance.EmpresaAtual;
            this.beneficioTextBox.Empresa = empresa;
            this.funcionarioTextBox.Empresa = empresa;
        }

        private void empresasTreeView_EmpresaChecked(object sender, EmpresaTreeViewEventArgs e)
        {
            AtualizaGridEmpresas();
        }

        private void empresasTreeView_FilialChecked(object sender, FilialTreeViewEventArgs e)
        {
            AtualizaGridEmpresas();
        }

        /// <summary>
        /// The tabs are enabled and selected once the form is shown, using the open company's
        /// office-copy setting at that moment.
        /// </summary>
        private void ResultadoCalculoBeneficioForm_Shown(object sender, EventArgs e)
        {
            this.AtualizarTreeEmpresas();
        }

        /// <summary>
        /// Shared handler for the value type combo, sheet type box, employee picker and benefit
        /// picker. It is skipped while atualizando is true.
        /// </summary>
        private void AtualizaGrid(object sender, EventArgs e)
        {
            if (!this.atualizando)
            {
                this.AtualizaGrid();
            }
        }

        #endregion MétodosPrivados

        #region CódigoGeradoPeloWindowsFormsDesigner

        /// <summary>
        /// Designer layout. The company, filial and department tab pages are added in that order,
        /// which gives the indexes used by AtualizarTreeEmpresas. Only the company column has a
        /// mapping name; every other column is filled by beneficiosGrid_LoadCellStyle. The filter
        /// controls and trees are wired to the refresh handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new ComponentResourceManager(typeof(ResultadoCalculoBeneficioForm));
            this.tabControl = new WK.Windows.Forms.WKTabControl();
            this.empresasTabPage = new System.Windows.Forms.TabPage();
            this.empresasTreeView = new WK.Radar.Windows.EmpresasFiliaisTreeView();
            this.filialTabPage = new System.Windows.Forms.TabPage();
            this.filialTreeView = new WK.Radar.Windows.FilialTreeViewSelecao();
            this.deptoTabPage = new System.Windows.Forms.TabPage();
            this.deptoTreeView = new WK.Radar.Windows.DepartamentoTreeViewSelecao();
            this.treePanel = new System.Windows.Forms.Panel();
            this.resultadoPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.resultadoGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBoxPanel = new System.Windows.Forms.Panel();
            this.beneficiosPanel = new System.Windows.Forms.Panel();
            this.totalizacaoGroupBox = new System.Windows.Forms.GroupBox();
            this.valorTotalTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.acrescimosTotalTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.valorBaseTotalTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.beneficiosGrid = new WK.Windows.Forms.WKGrid();
            this.empresaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.idadeFuncGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoBeneficioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.beneficioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.planoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoValorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoFolhaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dependenteGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.idadeDepGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorBaseGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.acrescimoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.subsidioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorCalculadoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.verticalSplitter = new WK.Windows.Forms.WKSplitter();
            this.filtroPanel = new System.Windows.Forms.Panel();
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.tipoValorComboBox = new WK.Windows.Forms.BaseEnumComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tipoFolhaTextBox = new WK.Radar.Windows.TipoFolhaCheckableTextBox();
            this.descricaoFuncLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.funcLabel = new System.Windows.Forms.Label();
            this.descricaoBeneficioLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBoxSelecaoMultipla();
            this.beneficioTextBox = new WK.Radar.Folha.Windows.BeneficioTextBox();
            this.tabControl.SuspendLayout();
            this.empresasTabPage.SuspendLayout();
            this.filialTabPage.SuspendLayout();
            this.deptoTabPage.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.resultadoPanel.SuspendLayout();
            this.resultadoGroupBox.SuspendLayout();
            this.groupBoxPanel.SuspendLayout();
            this.beneficiosPanel.SuspendLayout();
            this.totalizacaoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beneficiosGrid)).BeginInit();
            this.filtroPanel.SuspendLayout();
            this.filtroGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.empresasTabPage);
            this.tabControl.Controls.Add(this.filialTabPage);
            this.tabControl.Controls.Add(this.deptoTabPage);
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Location = new System.Drawing.Point(4, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(139, 666);
            this.tabControl.TabIndex = 0;
            // 
            // empresasTabPage
            // 
            this.empresasTabPage.Controls.Add(this.empresasTreeView);
            this.empresasTabPage.Location = new System.Drawing.Point(4, 4);
            this.empresasTabPage.Name = "empresasTabPage";
            this.empresasTabPage.Size = new System.Drawing.Size(131, 640);
            this.empresasTabPage.TabIndex = 2;
            this.empresasTabPage.Text = "Empresas";
            this.empresasTabPage.UseVisualStyleBackColor = true;
            // 
            // empresasTreeView
            // 
            this.empresasTreeView.CheckBoxes = true;
            this.empresasTreeView.DeveExpandir = false;
            this.empresasTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.empresasTreeView.ExibirContextMenuDemitidos = false;
            this.empresasTreeView.HideSelection = false;
            this.empresasTreeView.ImageIndex = 0;
            this.empresasTreeView.Location = new System.Drawing.Point(0, 0);
            this.empresasTreeView.Name = "empresasTreeView";
            this.empresasTreeView.SelectedImageIndex = 0;
            this.empresasTreeView.Size = new System.Drawing.Size(131, 640);
            this.empresasTreeView.SomenteFiliaiseSocial = false;
            this.empresasTreeView.TabIndex = 0;
            this.empresasTreeView.Text = "Empresa";
            this.empresasTreeView.FilialChecked += new WK.Radar.Windows.FilialTreeViewEventHandler(this.empresasTreeView_FilialChecked);
            this.empresasTreeView.EmpresaChecked += new WK.Radar.Windows.EmpresaTreeViewEventHandler(this.empresasTreeView_EmpresaChecked);
            // 
            // filialTabPage
            // 
            this.filialTabPage.Controls.Add(this.filialTreeView);
            this.filialTabPage.Location = new System.Drawing.Point(4, 4);
            this.filialTabPage.Name = "filialTabPage";
            this.filialTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.filialTabPage.Size = new System.Drawing.Size(131, 640);
            this.filialTabPage.TabIndex = 0;
            this.filialTabPage.Text = "Filial";
            this.filialTabPage.UseVisualStyleBackColor = true;
            // 
            // filialTreeView
            // 
            this.filialTreeView.CheckBoxes = true;
            this.filialTreeView.DemonstrarMatrizFilial = true;
            this.filialTreeView.DeveExpandir = false;
            this.filialTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filialTreeView.FilialSelecionada = null;
            this.filialTreeView.HideSelection = false;
            this.filialTreeView.ImageIndex = 0;
            this.filialTreeView.Location = new System.Drawing.Point(3, 3);
            this.filialTreeView.Modo = WK.Radar.Windows.ModoFilialTreeView.VisualizarFilial;
            this.filialTreeView.Name = "filialTreeView";
            this.filialTreeView.PropagaAscendente = false;
            this.filialTreeView.SelectedImageIndex = 0;
            this.filialTreeView.Size = new System.Drawing.Size(125, 634);
            this.filialTreeView.SomenteLeitura = false;
            this.filialTreeView.TabIndex = 0;
            this.filialTreeView.Text = "Filial";
            this.filialTreeView.FilialChecked += new WK.Radar.Windows.FilialTreeViewEventHandler(this.filialTreeView_FilialChecked);
            // 
            // deptoTabPage
            // 
            this.deptoTabPage.Controls.Add(this.deptoTreeView);
            this.deptoTabPage.Location = new System.Drawing.Point(4, 4);
            this.deptoTabPage.Name = "deptoTabPage";
            this.deptoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.deptoTabPage.Size = new System.Drawing.Size(131, 640);
            this.deptoTabPage.TabIndex = 1;
            this.deptoTabPage.Text = "Departamento";
            this.deptoTabPage.UseVisualStyleBackColor = true;
            // 
            // deptoTreeView
            // 
            this.deptoTreeView.CheckBoxes = true;
            this.deptoTreeView.DeveExpandir = false;
            this.deptoTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptoTreeView.HideSelection = false;
            this.deptoTreeView.ImageIndex = 0;
            this.deptoTreeView.Location = new System.Drawing.Point(3, 3);
            this.deptoTreeView.Name = "deptoTreeView";
            this.deptoTreeView.PropagaAscendente = false;
            this.deptoTreeView.SelectedImageIndex = 0;
            this.deptoTreeView.Size = new System.Drawing.Size(125, 634);
            this.deptoTreeView.TabIndex = 0;
            this.deptoTreeView.Text = "Departamento";
            this.deptoTreeView.DepartamentoChecked += new WK.Radar.Windows.DepartamentoTreeViewEventHandler(this.deptoTreeView_DepartamentoChecked);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.tabControl);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 0);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(146, 698);
            this.treePanel.TabIndex = 3;
            // 
            // resultadoPanel
            // 
            this.resultadoPanel.Controls.Add(this.okButton);
            this.resultadoPanel.Controls.Add(this.resultadoGroupBox);
            this.resultadoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultadoPanel.Location = new System.Drawing.Point(0, 0);
            this.resultadoPanel.Name = "resultadoPanel";
            this.resultadoPanel.Size = new System.Drawing.Size(1153, 757);
            this.resultadoPanel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(1072, 729);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // resultadoGroupBox
            // 
            this.resultadoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.resultadoGroupBox.Controls.Add(this.groupBoxPanel);
            this.resultadoGroupBox.Location = new System.Drawing.Point(5, 6);
            this.resultadoGroupBox.Name = "resultadoGroupBox";
            this.resultadoGroupBox.Size = new System.Drawing.Size(1145, 717);
            this.resultadoGroupBox.TabIndex = 0;
            this.resultadoGroupBox.TabStop = false;
            this.resultadoGroupBox.Text = "Resultado";
            // 
            // groupBoxPanel
            // 
            this.groupBoxPanel.Controls.Add(this.beneficiosPanel);
            this.groupBoxPanel.Controls.Add(this.verticalSplitter);
            this.groupBoxPanel.Controls.Add(this.filtroPanel);
            this.groupBoxPanel.Controls.Add(this.treePanel);
            this.groupBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPanel.Location = new System.Drawing.Point(3, 16);
            this.groupBoxPanel.Name = "groupBoxPanel";
            this.groupBoxPanel.Size = new System.Drawing.Size(1139, 698);
            this.groupBoxPanel.TabIndex = 0;
            // 
            // beneficiosPanel
            // 
            this.beneficiosPanel.Controls.Add(this.totalizacaoGroupBox);
            this.beneficiosPanel.Controls.Add(this.beneficiosGrid);
            this.beneficiosPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beneficiosPanel.Location = new System.Drawing.Point(149, 125);
            this.beneficiosPanel.Name = "beneficiosPanel";
            this.beneficiosPanel.Size = new System.Drawing.Size(990, 573);
            this.beneficiosPanel.TabIndex = 0;
            // 
            // totalizacaoGroupBox
            // 
            this.totalizacaoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.totalizacaoGroupBox.Controls.Add(this.valorTotalTextBox);
            this.totalizacaoGroupBox.Controls.Add(this.acrescimosTotalTextBox);
            this.totalizacaoGroupBox.Controls.Add(this.valorBaseTotalTextBox);
            this.totalizacaoGroupBox.Controls.Add(this.label6);
            this.totalizacaoGroupBox.Controls.Add(this.label5);
            this.totalizacaoGroupBox.Controls.Add(this.label4);
            this.totalizacaoGroupBox.Location = new System.Drawing.Point(5, 513);
            this.totalizacaoGroupBox.Name = "totalizacaoGroupBox";
            this.totalizacaoGroupBox.Size = new System.Drawing.Size(979, 52);
            this.totalizacaoGroupBox.TabIndex = 1;
            this.totalizacaoGroupBox.TabStop = false;
            this.totalizacaoGroupBox.Text = "Totalização";
            // 
            // valorTotalTextBox
            // 
            this.valorTotalTextBox.CasasDecimais = ((byte)(2));
            this.valorTotalTextBox.Location = new System.Drawing.Point(356, 21);
            this.valorTotalTextBox.MaximoInteiros = 14;
            this.valorTotalTextBox.Name = "valorTotalTextBox";
            this.valorTotalTextBox.ReadOnly = true;
            this.valorTotalTextBox.Size = new System.Drawing.Size(100, 20);
            this.valorTotalTextBox.TabIndex = 18;
            this.valorTotalTextBox.Text = "0,00";
            this.valorTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // acrescimosTotalTextBox
            // 
            this.acrescimosTotalTextBox.CasasDecimais = ((byte)(2));
            this.acrescimosTotalTextBox.Location = new System.Drawing.Point(644, 21);
            this.acrescimosTotalTextBox.MaximoInteiros = 14;
            this.acrescimosTotalTextBox.Name = "acrescimosTotalTextBox";
            this.acrescimosTotalTextBox.ReadOnly = true;
            this.acrescimosTotalTextBox.Size = new System.Drawing.Size(100, 20);
            this.acrescimosTotalTextBox.TabIndex = 17;
            this.acrescimosTotalTextBox.Text = "0,00";
            this.acrescimosTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // valorBaseTotalTextBox
            // 
            this.valorBaseTotalTextBox.CasasDecimais = ((byte)(2));
            this.valorBaseTotalTextBox.Location = new System.Drawing.Point(90, 21);
            this.valorBaseTotalTextBox.MaximoInteiros = 14;
            this.valorBaseTotalTextBox.Name = "valorBaseTotalTextBox";
            this.valorBaseTotalTextBox.ReadOnly = true;
            this.valorBaseTotalTextBox.Size = new System.Drawing.Size(100, 20);
            this.valorBaseTotalTextBox.TabIndex = 16;
            this.valorBaseTotalTextBox.Text = "0,00";
            this.valorBaseTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(561, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Acréscimos:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Valor:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Valor Base:";
            // 
            // beneficiosGrid
            // 
            this.beneficiosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.beneficiosGrid.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.beneficiosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.empresaGridColumn,
            this.codigoGridColumn,
            this.funcionarioGridColumn,
            this.idadeFuncGridColumn,
            this.tipoBeneficioGridColumn,
            this.beneficioGridColumn,
            this.planoGridColumn,
            this.tipoValorGridColumn,
            this.tipoFolhaGridColumn,
            this.dependenteGridColumn,
            this.idadeDepGridColumn,
            this.valorBaseGridColumn,
            this.acrescimoGridColumn,
            this.subsidioGridColumn,
            this.valorCalculadoGridColumn});
            this.beneficiosGrid.Location = new System.Drawing.Point(-1, 5);
            this.beneficiosGrid.Name = "beneficiosGrid";
            this.beneficiosGrid.Size = new System.Drawing.Size(985, 501);
            this.beneficiosGrid.TabIndex = 0;
            this.beneficiosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.beneficiosGrid_LoadCellStyle);
            // 
            // empresaGridColumn
            // 
            this.empresaGridColumn.DefaultWidth = 120;
            this.empresaGridColumn.MappingName = "Empresa";
            this.empresaGridColumn.Text = "Empresa";
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 40;
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Cód.";
            // 
            // funcionarioGridColumn
            // 
            this.funcionarioGridColumn.DefaultWidth = 200;
            this.funcionarioGridColumn.MappingName = null;
            this.funcionarioGridColumn.Text = "Empregado";
            // 
            // idadeFuncGridColumn
            // 
            this.idadeFuncGridColumn.DefaultWidth = 45;
            this.idadeFuncGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.idadeFuncGridColumn.MappingName = null;
            this.idadeFuncGridColumn.Text = "Idade Func.";
            // 
            // tipoBeneficioGridColumn
            // 
            this.tipoBeneficioGridColumn.DefaultWidth = 110;
            this.tipoBeneficioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.tipoBeneficioGridColumn.MappingName = null;
            this.tipoBeneficioGridColumn.Text = "Tipo Benefício";
            // 
            // beneficioGridColumn
            // 
            this.beneficioGridColumn.DefaultWidth = 160;
            this.beneficioGridColumn.MappingName = null;
            this.beneficioGridColumn.Text = "Benefício";
            // 
            // planoGridColumn
            // 
            this.planoGridColumn.DefaultVisible = false;
            this.planoGridColumn.DefaultWidth = 120;
            this.planoGridColumn.MappingName = null;
            this.planoGridColumn.Text = "Plano";
            // 
            // tipoValorGridColumn
            // 
            this.tipoValorGridColumn.DefaultWidth = 80;
            this.tipoValorGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.tipoValorGridColumn.MappingName = null;
            this.tipoValorGridColumn.Text = "Tipo Valor";
            // 
            // tipoFolhaGridColumn
            // 
            this.tipoFolhaGridColumn.DefaultWidth = 140;
            this.tipoFolhaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.tipoFolhaGridColumn.MappingName = null;
            this.tipoFolhaGridColumn.Text = "Tipo Folha";
            // 
            // dependenteGridColumn
            // 
            this.dependenteGridColumn.DefaultWidth = 200;
            this.dependenteGridColumn.MappingName = null;
            this.dependenteGridColumn.Text = "Dependente";
            // 
            // idadeDepGridColumn
            // 
            this.idadeDepGridColumn.DefaultWidth = 45;
            this.idadeDepGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.idadeDepGridColumn.MappingName = null;
            this.idadeDepGridColumn.Text = "Idade Dep.";
            // 
            // valorBaseGridColumn
            // 
            this.valorBaseGridColumn.DefaultWidth = 75;
            this.valorBaseGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorBaseGridColumn.MappingName = null;
            this.valorBaseGridColumn.Text = "Valor Plano";
            // 
            // acrescimoGridColumn
            // 
            this.acrescimoGridColumn.DefaultWidth = 75;
            this.acrescimoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.acrescimoGridColumn.MappingName = null;
            this.acrescimoGridColumn.Text = "Acréscimos";
            // 
            // subsidioGridColumn
            // 
            this.subsidioGridColumn.DefaultWidth = 80;
            this.subsidioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.subsidioGridColumn.MappingName = null;
            this.subsidioGridColumn.Text = "Subsídio";
            // 
            // valorCalculadoGridColumn
            // 
            this.valorCalculadoGridColumn.DefaultWidth = 80;
            this.valorCalculadoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorCalculadoGridColumn.MappingName = null;
            this.valorCalculadoGridColumn.Text = "Valor";
            // 
            // verticalSplitter
            // 
            this.verticalSplitter.Location = new System.Drawing.Point(146, 125);
            this.verticalSplitter.Name = "verticalSplitter";
            this.verticalSplitter.Size = new System.Drawing.Size(3, 573);
            this.verticalSplitter.TabIndex = 2;
            this.verticalSplitter.TabStop = false;
            // 
            // filtroPanel
            // 
            this.filtroPanel.Controls.Add(this.filtroGroupBox);
            this.filtroPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filtroPanel.Location = new System.Drawing.Point(146, 0);
            this.filtroPanel.Name = "filtroPanel";
            this.filtroPanel.Size = new System.Drawing.Size(993, 125);
            this.filtroPanel.TabIndex = 0;
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.Controls.Add(this.tipoValorComboBox);
            this.filtroGroupBox.Controls.Add(this.label3);
            this.filtroGroupBox.Controls.Add(this.tipoFolhaTextBox);
            this.filtroGroupBox.Controls.Add(this.descricaoFuncLabel);
            this.filtroGroupBox.Controls.Add(this.funcLabel);
            this.filtroGroupBox.Controls.Add(this.descricaoBeneficioLabel);
            this.filtroGroupBox.Controls.Add(this.label1);
            this.filtroGroupBox.Controls.Add(this.label2);
            this.filtroGroupBox.Controls.Add(this.funcionarioTextBox);
            this.filtroGroupBox.Controls.Add(this.beneficioTextBox);
            this.filtroGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filtroGroupBox.Location = new System.Drawing.Point(0, 0);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(993, 125);
            this.filtroGroupBox.TabIndex = 0;
            this.filtroGroupBox.TabStop = false;
            this.filtroGroupBox.Text = "Filtro";
            // 
            // tipoValorComboBox
            // 
            this.tipoValorComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoValorComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tipoValorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoValorComboBox.Filtro = new string[0];
            this.tipoValorComboBox.FormattingEnabled = true;
            this.tipoValorComboBox.Location = new System.Drawing.Point(83, 93);
            this.tipoValorComboBox.Name = "tipoValorComboBox";
            this.tipoValorComboBox.Size = new System.Drawing.Size(207, 21);
            this.tipoValorComboBox.TabIndex = 1;
            this.tipoValorComboBox.SelectedIndexChanged += new System.EventHandler(this.AtualizaGrid);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Tipo Valor:";
            // 
            // tipoFolhaTextBox
            // 
            this.tipoFolhaTextBox.Filtro = new string[] {
        "(Nenhum)"};
            this.tipoFolhaTextBox.Location = new System.Drawing.Point(83, 67);
            this.tipoFolhaTextBox.Name = "tipoFolhaTextBox";
            this.tipoFolhaTextBox.OrdenacaoAlfabetica = false;
            this.tipoFolhaTextBox.RazaoTamanho = 1;
            this.tipoFolhaTextBox.Size = new System.Drawing.Size(207, 20);
            this.tipoFolhaTextBox.TabIndex = 18;
            this.tipoFolhaTextBox.SelectedValueChanged += new System.EventHandler(this.AtualizaGrid);
            // 
            // descricaoFuncLabel
            // 
            this.descricaoFuncLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descricaoFuncLabel.Location = new System.Drawing.Point(172, 48);
            this.descricaoFuncLabel.Name = "descricaoFuncLabel";
            this.descricaoFuncLabel.Size = new System.Drawing.Size(817, 13);
            this.descricaoFuncLabel.TabIndex = 17;
            // 
            // funcLabel
            // 
            this.funcLabel.AutoSize = true;
            this.funcLabel.Location = new System.Drawing.Point(5, 48);
            this.funcLabel.Name = "funcLabel";
            this.funcLabel.Size = new System.Drawing.Size(64, 13);
            this.funcLabel.TabIndex = 16;
            this.funcLabel.Text = "Empregado:";
            // 
            // descricaoBeneficioLabel
            // 
            this.descricaoBeneficioLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descricaoBeneficioLabel.Location = new System.Drawing.Point(172, 22);
            this.descricaoBeneficioLabel.Name = "descricaoBeneficioLabel";
            this.descricaoBeneficioLabel.Size = new System.Drawing.Size(817, 13);
            this.descricaoBeneficioLabel.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Benefício:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Tipo Folha:";
            // 
            // funcionarioTextBox
            // 
            this.funcionarioTextBox.DescricaoLabel = this.descricaoFuncLabel;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.Filtro = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(83, 41);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(80, 20);
            this.funcionarioTextBox.TabIndex = 11;
            this.funcionarioTextBox.TemBotaoF4 = true;
            this.funcionarioTextBox.ZeroComoTodos = false;
            this.funcionarioTextBox.Validated += new System.EventHandler(this.AtualizaGrid);
            // 
            // beneficioTextBox
            // 
            this.beneficioTextBox.DescricaoLabel = this.descricaoBeneficioLabel;
            this.beneficioTextBox.GeneroMasculino = true;
            this.beneficioTextBox.Location = new System.Drawing.Point(83, 15);
            this.beneficioTextBox.Name = "beneficioTextBox";
            this.beneficioTextBox.Size = new System.Drawing.Size(80, 20);
            this.beneficioTextBox.TabIndex = 9;
            this.beneficioTextBox.Validated += new System.EventHandler(this.AtualizaGrid);
            // 
            // ResultadoCalculoBeneficioForm
            // 
            this.ClientSize = new System.Drawing.Size(1153, 757);
            this.Controls.Add(this.resultadoPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "ResultadoCalculoBeneficioForm";
            this.Shown += new System.EventHandler(this.ResultadoCalculoBeneficioForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.empresasTabPage.ResumeLayout(false);
            this.filialTabPage.ResumeLayout(false);
            this.deptoTabPage.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.resultadoPanel.ResumeLayout(false);
            this.resultadoGroupBox.ResumeLayout(false);
            this.groupBoxPanel.ResumeLayout(false);
            this.beneficiosPanel.ResumeLayout(false);
            this.totalizacaoGroupBox.ResumeLayout(false);
            this.totalizacaoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beneficiosGrid)).EndInit();
            this.filtroPanel.ResumeLayout(false);
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
