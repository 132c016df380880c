/*
 * Shows the result of a transport-voucher calculation for one or more companies and lets the user
 * add or remove manual lines before saving them. The caller fills Resultados (and optionally
 * VisualizarMultiEmpresa); on Load the form builds a flat list of company/line pairs
 * (LinhasCalculadas), and AtualizaGrid copies into the grid only the pairs that pass the tree and
 * filter selections, then recomputes the totals. The item editor adds to or removes from that list
 * and records each change in LinhasAdicionadas or LinhasRemovidas. Nothing is written until OK,
 * which saves only the manual lines, grouped by company. Employee and line lookups are cached per
 * company so that cell painting and filtering do not re-read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPCalcVT
{
    public class ResultadoCalculoValeTransporteForm : DataForm
    {
        /// <summary>
        /// Lazily created by BizCalculoVTFunc for the company open at that moment, moved to the new
        /// company by RadarInstance_AbriuEmpresa, and disposed in Dispose.
        /// </summary>
        private CalculoValeTransporteFuncionarioBiz calculoVTFuncBiz;

        /// <summary>
        /// Every company/line pair the grid can show. It is built lazily by LinhasCalculadas and
        /// changed in place by the item editor. Setting Resultados nulls it so it is rebuilt from
        /// the new results.
        /// </summary>
        private List<LinhaFuncionarioEmpresa> linhasCalculadas;
        /// <summary>
        /// Pairs removed through the editor, kept so okButton_Click can delete their manual lines
        /// from storage.
        /// </summary>
        private List<LinhaFuncionarioEmpresa> linhasRemovidas;
        /// <summary>
        /// Pairs added through the editor, kept so okButton_Click can save their manual lines.
        /// Removing a pair before OK also takes it out of this list.
        /// </summary>
        private List<LinhaFuncionarioEmpresa> linhasAdicionadas;

        /// <summary>
        /// While true, the tree and employee-filter handlers skip AtualizaGrid. Load sets it around
        /// CheckAll so that each check event does not reload the grid again.
        /// </summary>
        private bool atualizando;
        /// <summary>
        /// Delivery period of the first result, captured on Load. AtualizaGridEmpresas puts it back
        /// into the period boxes after the checked companies change.
        /// </summary>
        private DateTime periodoInicio = DateTime.MinValue;
        private DateTime periodoTermino = DateTime.MinValue;

        private ResultadoCalculoVT[] resultados;
        /// <summary>
        /// Per-company caches filled by GetFuncionarioSimplificado and GetLinhaTransporte, so
        /// painting each cell does not hit storage.
        /// </summary>
        private Dictionary<AbreEmpresaResult, Dictionary<uint, FuncionarioSimplificado>> dictFuncionarios;
        private Dictionary<AbreEmpresaResult, Dictionary<ushort, LinhaTransporte>> dictLinhas;

        private System.ComponentModel.IContainer components;
        private Button okButton;
        private WKTabControl tabControl;
        private TabPage filialTabPage;
        private TabPage deptoTabPage;
        private Panel treePanel;
        private GroupBox totaisGroupBox;
        private Label label4;
        private Label label3;
        private WKValorTextBox totalTextBox;
        private WKTextBox totalPassesTextBox;
        private WKTextBox qtdLinhasTextBox;
        private WKTextBox qtdEmpTextBox;
        private Label label6;
        private Label label5;
        private Panel totaisPanel;
        private Panel resultadoPanel;
        private GroupBox resultadoGroupBox;
        private Panel groupBoxPanel;
        private WKSplitter verticalSplitter;
        private WKGridColumn codGridColumn;
        private WKGridColumn funcionarioGridColumn;
        private WKGridColumn linhaGridColumn;
        private WKGridColumn inicioGridColumn;
        private WKGridColumn terminoGridColumn;
        private WKGridColumn qtdGridColumn;
        private WKGridColumn valorGridColumn;
        private FilialTreeViewSelecao filialTreeView;
        private DepartamentoTreeViewSelecao deptoTreeView;
        private WKGridColumn valorTotalGridColumn;
        private TabPage empresasTabPage;
        private EmpresasFiliaisTreeView empresasTreeView;
        private WKGridColumn codLinhaGridColumn;
        private WKGridColumn descontoGridColumn;
        private Panel filtroPanel;
        private GroupBox filtroGroupBox;
        private WKToolTipLabel descricaoFuncLabel;
        private Label funcLabel;
        private WKToolTipLabel descricaoTransporteLabel;
        private Label label1;
        private Label label2;
        private WKToolTipLabel descricaoLinhaLabel;
        private FuncionarioTextBox funcTextBox;
        private TerceiroTextBox empresaTransporteTextBox;
        private LinhaTransporteTextBox linhaTextBox;
        private Panel linhasPanel;
        private WKButton removerButton;
        private WKGrid vtGrid;
        private WKButton adicionarButton;
        private LinhaTransporteTextBox linhaTransporteTextBox;
        private Label label9;
        private DataTextBox terminoTextBox;
        private DataTextBox inicioTextBox;
        private Label label8;
        private Label label7;
        private WKValorTextBox valorTarifaTextBox;
        private Label label10;
        private WKValorTextBox quantidadeTextBox;
        private Label label11;
        private Label descricaoFuncionarioLabel;
        private FuncionarioTextBox funcionarioTextBox;
        private Label label12;
        private Label descLinhalabel;
        private ItensEditor itensEditor;
        private FormValidator formValidator;
        private RequiredFieldValidator empregadoRequiredFieldValidator;
        private RequiredFieldValidator linhaRequiredFieldValidator;
        private CustomValidator periodoCustomValidator;
        private CompareValidator quantidadeCompareValidator;
        private CustomValidator tarifaCustomValidator;
        private Label label13;
        private BaseEnumComboBox formaProdutoComboBox;
        private WKGridColumn formaProdutoGridColumn;

        /// <summary>
        /// Created on first access for the current company. RadarInstance_AbriuEmpresa only moves
        /// an existing instance to the new company and never creates one.
        /// </summary>
        private CalculoValeTransporteFuncionarioBiz BizCalculoVTFunc
        {
            get
            {
                return calculoVTFuncBiz ?? (calculoVTFuncBiz = new CalculoValeTransporteFuncionarioBiz(RadarInstance.EmpresaAtual));
            }
        }

        public ResultadoCalculoVT[] Resultados
        {
            // Never returns null: an unset array reads as an empty one, so Resultados.Length is
            // safe to read.
            get { return resultados ?? (resultados = new ResultadoCalculoVT[0]); }
            set
            {
                resultados = value;
                // Drops the cached flat list so the next read of LinhasCalculadas rebuilds it from
                // the new results.
                linhasCalculadas = null;
            }
        }

        public Dictionary<AbreEmpresaResult, Dictionary<uint, FuncionarioSimplificado>> DictFuncionarios
        {
            get { return dictFuncionarios ?? (dictFuncionarios = new Dictionary<AbreEmpresaResult, Dictionary<uint, FuncionarioSimplificado>>()); }
        }

        public Dictionary<AbreEmpresaResult, Dictionary<ushort, LinhaTransporte>> DictLinhas
        {
            get { return dictLinhas ?? (dictLinhas = new Dictionary<AbreEmpresaResult, Dictionary<ushort, LinhaTransporte>>()); }
        }

        /// <summary>
        /// Builds the list once and then returns the same instance, so the editor's Add and Remove
        /// calls change what later refreshes show.
        /// </summary>
        private List<LinhaFuncionarioEmpresa> LinhasCalculadas
        {
            get
            {
                if (linhasCalculadas == null)
                {
                    linhasCalculadas = new List<LinhaFuncionarioEmpresa>();
                    // Empty results, or results with no calculation header, give an empty but
                    // non-null list, which is still cached.
                    if (Resultados == null || Resultados.Length == 0 || Resultados.All(x => x.CalculoVT == null))
                        return linhasCalculadas;

                    // When the first result has not been calculated in this session and the
                    // multi-company view is on, the lines come from every company of the office
                    // through GetLinhasCalculadas instead of from Resultados.
                    if (!Resultados[0].Calculado && GetMostrarMultiEmpresa())
                    {
                        linhasCalculadas = GetLinhasCalculadas(Resultados[0].CalculoVT);
                        return linhasCalculadas;
                    }

                    foreach (ResultadoCalculoVT resVt in Resultados)
                    {
                        // Uses the collection already attached to the result when there is one;
                        // otherwise it is read from storage for that result's company and
                        // calculation.
                        CalculoValeTransporteFuncionarioCollection collection = resVt.VTCollection ?? GetValeTransporteCalculado(resVt.Empresa, resVt.CalculoVT);

                        if (collection != null && collection.Count > 0)
                        {
                            foreach (LinhaTransporteCalculada linha in ExtrairLinhasCalculadas(collection))
                            {
                                linhasCalculadas.Add(new LinhaFuncionarioEmpresa(resVt.Empresa, linha));
                            }
                        }
                    }
                }

                return linhasCalculadas;
            }
        }

        /// <summary>
        /// The grid's data source is created lazily as an ArrayList of LinhaFuncionarioEmpresa.
        /// AtualizaGrid clears it and refills it on each refresh.
        /// </summary>
        private IList List
        {
            get
            {
                if (vtGrid.DataSource == null)
                    vtGrid.DataSource = new ArrayList();
                return vtGrid.DataSource as IList;
            }
        }

        /// <summary>
        /// Set by the caller. It takes effect only when the open company is an office copy (see
        /// GetMostrarMultiEmpresa). GetFuncionariosValidosTree also reads it on its own to choose
        /// where the branch filter comes from.
        /// </summary>
        public bool VisualizarMultiEmpresa { get; set; }

        internal List<LinhaFuncionarioEmpresa> LinhasRemovidas
        {
            get { return linhasRemovidas ?? (linhasRemovidas = new List<LinhaFuncionarioEmpresa>()); }
        }

        internal List<LinhaFuncionarioEmpresa> LinhasAdicionadas
        {
            get { return linhasAdicionadas ?? (linhasAdicionadas = new List<LinhaFuncionarioEmpresa>()); }
        }

        /// <summary>
        /// Subscribes to the company-opened event, which Dispose undoes. It limits the
        /// transport-company lookup to legal-entity records and puts the editor into insert mode
        /// for LinhaFuncionarioEmpresa items.
        /// </summary>
        public ResultadoCalculoValeTransporteForm()
        {
            InitializeComponent();
            formaProdutoComboBox.EnumType = typeof(FormaProduto);
            RadarInstance.AbriuEmpresa += RadarInstance_AbriuEmpresa;
            TerceiroFiltro filtro = new TerceiroFiltro();
            filtro.TipoTerceiro = TipoTerceiro.Juridica;
            filtro.TipoDadosTerceiro = TipoDadosTerceiro.Apenas;
            empresaTransporteTextBox.Filtro = filtro;
            funcLabel.Text = string.Format("{0}:",
                 StringHelper.FirstCharToUpper(WK.Radar.Objetos.Funcionario.DescricaoTela));
            itensEditor.TipoDadoEdicao = typeof(LinhaFuncionarioEmpresa);
            itensEditor.OnInclusao();
        }

        /// <summary>
        /// Raised when another company is opened. It re-enables the tabs for the new company, moves
        /// the cached business object to it, and resets the editor to a blank insert.
        /// </summary>
        private void RadarInstance_AbriuEmpresa(object sender, EmpresaEventArgs e)
        {
            AtualizarTreeEmpresas();

            if (calculoVTFuncBiz != null)
            {
                calculoVTFuncBiz.Empresa = e.Empresa;
            }
            itensEditor.OnInclusao();
        }

        /// <summary>
        /// Multi-company mode needs both the office-copy customization of the open company and the
        /// caller's VisualizarMultiEmpresa flag. Either one missing gives single-company mode.
        /// </summary>
        private bool GetMostrarMultiEmpresa()
        {
            return EhCopiaEscritorio() && VisualizarMultiEmpresa;
        }

        /// <summary>
        /// Tab 0 (companies) and tabs 1 and 2 (branch and department) are enabled in opposite
        /// states, so only one kind of tree filter is usable at a time. The first usable tab is
        /// then selected.
        /// </summary>
        private void AtualizarTreeEmpresas()
        {
            bool mostrarMultiEmpresa = GetMostrarMultiEmpresa();
            tabControl.EnableTab(0, mostrarMultiEmpresa);
            tabControl.EnableTab(1, !mostrarMultiEmpresa);
            tabControl.EnableTab(2, !mostrarMultiEmpresa);
            tabControl.SelectTab(mostrarMultiEmpresa ? 0 : 1);
        }

        /// <summary>
        /// False when no company is open, so the customization is only read when a current company
        /// exists.
        /// </summary>
        private bool EhCopiaEscritorio()
        {
            return RadarInstance.TemEmpresaAberta &&
                    RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual).CopiaEscritorio;
        }

        /// <summary>
        /// Saves only lines marked LancamentoManual. Computed lines that were shown, added or
        /// removed are never written here. Added lines are grouped by company and saved through a
        /// business object for that company; removed lines go through the same grouping. The form
        /// then closes.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            IEnumerable<IGrouping<AbreEmpresaResult, LinhaFuncionarioEmpresa>> listLinhasManuaisAdicionadasPorEmpresa =
                LinhasAdicionadas.Where(x => x.Linha?.LancamentoManual ?? false).GroupBy(y => y.Empresa);

            foreach (var linhasAdicionadasEmpresa in listLinhasManuaisAdicionadasPorEmpresa)
            {
                using (var bizCalculoVTFunc = new CalculoValeTransporteFuncionarioBiz(linhasAdicionadasEmpresa.Key))
                {
                    foreach (var linhaAdicionada in linhasAdicionadasEmpresa)
                    {
                        // The result is matched by company. A line whose company has no result in
                        // Resultados is skipped and not saved.
                        ResultadoCalculoVT resultado = Resultados.FirstOrDefault(x => x.Empresa == linhaAdicionada.Empresa);
                        if (resultado != null)
                        {
                            // The employee collection is read again and saved once for each added
                            // line, so several lines for the same employee build on the previous
                            // save.
                            CalculoValeTransporteFuncionarioCollection vtCollection =
                                bizCalculoVTFunc.Busca(resultado.CalculoVT);
                            CalculoValeTransporteFuncionario calculo =
                                vtCollection.GetCalculoValeTransporteFuncionario(linhaAdicionada.Linha.IdFuncionario);
                            // An employee with no calculation record yet gets a new one tied to
                            // this calculation's Id and MesAno, so the manual line has an owner.
                            if (calculo == null)
                                calculo = new CalculoValeTransporteFuncionario
                                {
                                    IdFuncionario = linhaAdicionada.Linha.IdFuncionario,
                                    IdCalculoValeTransporte = resultado.CalculoVT.Id,
                                    MesAno = resultado.CalculoVT.MesAno
                                };
                            // The duplicate check keeps the same line from being stored twice when
                            // it was added more than once in the editor.
                            if (!calculo.TemLinhaCalculada(linhaAdicionada.Linha))
                            {
                                calculo.AdicionaLinhaCalculada(linhaAdicionada.Linha);
                            }

                            if (!vtCollection.Contains(calculo))
                            {
                                vtCollection.Add(calculo);
                            }

                            bizCalculoVTFunc.Grava(ref vtCollection);
                        }
                    }
                }
            }

            // Same grouping for removals. Here the collection is read once per company and saved
            // once after all of that company's lines are removed.
            IEnumerable<IGrouping<AbreEmpresaResult, LinhaFuncionarioEmpresa>> listLinhasManuaisRemovidasPorEmpresa =
                LinhasRemovidas.Where(x => x.Linha?.LancamentoManual ?? false).GroupBy(y => y.Empresa);

            foreach (var linhasRemovidasEmpresa in listLinhasManuaisRemovidasPorEmpresa)
            {
                using (var bizCalculoVTFunc = new CalculoValeTransporteFuncionarioBiz(linhasRemovidasEmpresa.Key))
                {
                    ResultadoCalculoVT resultado = Resultados.FirstOrDefault(x => x.Empresa == linhasRemovidasEmpresa.Key);
                    if (resultado != null)
                    {
                        CalculoValeTransporteFuncionarioCollection vtCollection = bizCalculoVTFunc.Busca(resultado.CalculoVT);
                        foreach (var linhaRemovida in linhasRemovidasEmpresa)
                        {
                            var calculo = vtCollection.GetCalculoValeTransporteFuncionario(linhaRemovida.Linha.IdFuncionario);
                            // A line whose employee or line record no longer exists in storage is
                            // ignored rather than treated as an error.
                            if (calculo != null && calculo.TemLinhaCalculada(linhaRemovida.Linha))
                            {
                                calculo.RemoveLinhaCalculada(linhaRemovida.Linha);
                            }
                        }
                        bizCalculoVTFunc.Grava(ref vtCollection);
                    }
                }
            }

            Close();
        }

        /// <summary>
        /// Opens and disposes a business object for the given company. Used where no business
        /// object is already open for that company.
        /// </summary>
        private CalculoValeTransporteFuncionarioCollection GetValeTransporteCalculado(AbreEmpresaResult empresa, CalculoValeTransporte calculo)
        {
            using (CalculoValeTransporteFuncionarioBiz bizValeTransporte = new CalculoValeTransporteFuncionarioBiz(empresa))
            {
                return GetValeTransporteCalculado(bizValeTransporte, calculo);
            }
        }

        /// <summary>
        /// Retorna os valores do Vale Transporte calculados,
        /// buscando os que foram calculados filtrando mês/ano e cálculo.
        /// </summary>
        private CalculoValeTransporteFuncionarioCollection GetValeTransporteCalculado(CalculoValeTransporteFuncionarioBiz bizValeTransporte, CalculoValeTransporte calculo)
        {
            // Returns null, never an empty collection, when the search finds nothing. Callers
            // check for null and for Count.
            CalculoValeTransporteFuncionarioCollection vtCollection = null;
            // Start and end are both the calculation's MesAno, so the search covers exactly one
            // month, and it is further narrowed to this calculation's Id.
            CalculoValeTransporteFuncionarioFiltro filtroVale = new CalculoValeTransporteFuncionarioFiltro()
            {
                MesAnoInicial = calculo.MesAno,
                MesAnoFinal = calculo.MesAno,
            };

            filtroVale.AdicionaCalculoValeTransporte(calculo.Id);
            CalculoValeTransporteFuncionarioCollection[] resultados = bizValeTransporte.Busca(filtroVale);

            if (resultados != null && resultados.Length > 0 &&
                resultados[0].Count > 0)
            {
                // Only the first collection returned is used. Any further collections from the
                // search are ignored.
                vtCollection = resultados[0];
            }

            return vtCollection;
        }

        /// <summary>
        /// Extrai os LinhaTransporteCalculada de um CalculoValeTransporteFuncionarioCollection.
        /// Este método pega as linhas calculadas de cada CalculoValeTransporteFuncionario e adiciona as LinhaTransporteCalculada 
        /// dentro de uma lista que retorna.
        /// </summary>
        /// <returns>Lista de LinhaTransporteCalculada</returns>
        private IEnumerable<LinhaTransporteCalculada> ExtrairLinhasCalculadas(CalculoValeTransporteFuncionarioCollection collection)
        {
            // Returns a new list each call. The line objects inside are the ones handed out by
            // GetLinhasCalculadas.
            List<LinhaTransporteCalculada> linhas = new List<LinhaTransporteCalculada>();

            foreach (CalculoValeTransporteFuncionario calculoVTFunc in collection)
            {
                foreach (LinhaTransporteCalculada linha in calculoVTFunc.GetLinhasCalculadas())
                {
                    // The lines are read from each employee's record, so the owning employee's id
                    // is stamped on each line. AtualizaGrid, GetFuncionariosValidosTree and the
                    // grid columns all depend on IdFuncionario to find the employee.
                    linha.IdFuncionario = calculoVTFunc.IdFuncionario;
                    linhas.Add(linha);
                }
            }

            return linhas;
        }

        /// <summary>
        /// For each company of the office, it looks for that company's own calculation with the
        /// same MesAno, start of delivery and end of delivery as the one given. Companies without a
        /// matching calculation or without lines add nothing.
        /// </summary>
        private List<LinhaFuncionarioEmpresa> GetLinhasCalculadas(CalculoValeTransporte calculoValeTransporte)
        {
            List<LinhaFuncionarioEmpresa> linhas = new List<LinhaFuncionarioEmpresa>();
            foreach (AbreEmpresaResult empresa in RadarInstance.GetEmpresasEscritorio(RadarInstance.EmpresaAtual))
            {
                using (CalculoValeTransporteBiz bizCalculo = new CalculoValeTransporteBiz(empresa))
                {
                    CalculoValeTransporte calculo = bizCalculo.Existe(calculoValeTransporte.MesAno,
                        calculoValeTransporte.InicioEntrega, calculoValeTransporte.TerminoEntrega);
                    if (calculo != null)
                    {
                        CalculoValeTransporteFuncionarioCollection collection = GetValeTransporteCalculado(empresa, calculo);

                        if (collection != null && collection.Count > 0)
                        {
                            foreach (LinhaTransporteCalculada linha in ExtrairLinhasCalculadas(collection))
                            {
                                linhas.Add(new LinhaFuncionarioEmpresa(empresa, linha));
                            }
                        }
                    }
                }
            }

            return linhas;
        }

        /// <summary>
        /// Rebuilds the grid from LinhasCalculadas. A pair is kept only if its company and employee
        /// pass the tree filters and it matches each filter box that is filled in. In the line,
        /// transport-company and employee boxes, an id of 0 means no filter. Then it reloads,
        /// scrolls to the last row and recomputes the totals from what is shown.
        /// </summary>
        private void AtualizaGrid()
        {
            Cursor = Cursors.WaitCursor;
            List.Clear();

            Dictionary<string, List<uint>> funcionariosValidos = GetFuncionariosValidosTree();

            foreach (LinhaFuncionarioEmpresa linhaEmpresa in LinhasCalculadas)
            {
                AbreEmpresaResult empresa = linhaEmpresa.Empresa;
                LinhaTransporteCalculada linha = linhaEmpresa.Linha;

                // Pairs with no company, and employees excluded by the company, branch or
                // department trees, are dropped here.
                if (empresa != null && funcionariosValidos.ContainsKey(empresa.Empresa) &&
                    funcionariosValidos[empresa.Empresa].Contains(linha.IdFuncionario))
                {
                    if (linhaTextBox.IdLinhaTransporte != 0 &&
                        linha.IdLinhaTransporte != linhaTextBox.IdLinhaTransporte)
                        continue;

                    // The line record is looked up through the per-company cache to compare its
                    // transport company. A line that cannot be read is excluded while this filter
                    // is set.
                    if (empresaTransporteTextBox.IdTerceiro != 0)
                    {
                        var linhaTransporte = GetLinhaTransporte(empresa, linha.IdLinhaTransporte);
                        if (linhaTransporte == null || linhaTransporte.IdTerceiroTransporte != empresaTransporteTextBox.IdTerceiro)
                            continue;
                    }

                    if (funcTextBox.IdFuncionario != 0 && linha.IdFuncionario != funcTextBox.IdFuncionario)
                        continue;

                    List.Add(linhaEmpresa);
                }
            }

            vtGrid.Reload();
            // Only scrolls when there are rows, so an empty grid is never asked to scroll to a
            // missing cell.
            if (vtGrid.RowCount > 0)
                vtGrid.GridControl.ScrollCellInView(vtGrid.RowCount, 1);

            AtualizaTotais();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds the id to the company's list only if it is not there yet, so each list holds
        /// distinct ids. Ids are boxed in an ArrayList, so IndexOf compares by value.
        /// </summary>
        private void AdicionarNoDictionary(string empresa, uint idItem, Dictionary<string, ArrayList> dict)
        {
            ArrayList lista;
            if (dict.TryGetValue(empresa, out lista))
            {
                if (lista.IndexOf(idItem) == -1)
                {
                    lista.Add(idItem);
                    return;
                }
            }
            else
            {
                lista = new ArrayList();
                lista.Add(idItem);
                dict.Add(empresa, lista);
            }
        }

        /// <summary>
        /// Adds up the sizes of the per-company lists. For example, company A with employees 1 and
        /// 2 and company B with employee 1 gives 3, because the same id in two companies counts
        /// twice.
        /// </summary>
        private int GetTotalDictionary(Dictionary<string, ArrayList> dict)
        {
            int total = 0;
            foreach (string key in dict.Keys)
            {
                ArrayList lista;
                if (dict.TryGetValue(key, out lista))
                {
                    total += lista.Count;
                }
            }

            return total;
        }

        /// <summary>
        /// Totals cover only the rows now in the grid. Distinct employees and distinct lines are
        /// counted per company. Passes and value subtract discount rows. For example, a line of 44
        /// passes at 4.40 (193.60) plus a discount row of 2 at 4.40 gives 42 passes and 184.80.
        /// </summary>
        private void AtualizaTotais()
        {
            Dictionary<string, ArrayList> dictQtdEmpresa = new Dictionary<string, ArrayList>();
            Dictionary<string, ArrayList> dictQtdLinhas = new Dictionary<string, ArrayList>();
            int qtTotal = 0;
            decimal total = 0;

            foreach (LinhaFuncionarioEmpresa resultado in List)
            {
                AdicionarNoDictionary(resultado.Empresa.Empresa, resultado.Linha.IdFuncionario, dictQtdEmpresa);
                // The ushort line id is passed where a uint is expected, so it is widened to uint
                // before boxing, and IndexOf compares like with like.
                AdicionarNoDictionary(resultado.Empresa.Empresa, resultado.Linha.IdLinhaTransporte, dictQtdLinhas);

                if (resultado.Desconto)
                {
                    total -= (resultado.Linha.Quantidade * resultado.Linha.ValorTarifa);
                    qtTotal -= resultado.Linha.Quantidade;
                }
                else
                {
                    total += resultado.Linha.Quantidade * resultado.Linha.ValorTarifa;
                    qtTotal += resultado.Linha.Quantidade;
                }
            }

            qtdEmpTextBox.Text = string.Format("{0}", GetTotalDictionary(dictQtdEmpresa));
            qtdLinhasTextBox.Text = string.Format("{0}", GetTotalDictionary(dictQtdLinhas));
            totalPassesTextBox.Text = string.Format("{0}", qtTotal);
            totalTextBox.Valor = total;
        }

        /// <summary>
        /// With no company checked, every pair keeps its own company. Otherwise the pair's company
        /// is replaced by the checked company with the same Empresa code, or null when its company
        /// is not checked, which makes the caller skip it.
        /// </summary>
        private AbreEmpresaResult GetEmpresa(ICollection<AbreEmpresaResult> empresasMarcadas, AbreEmpresaResult empresa)
        {
            if (empresasMarcadas == null || empresasMarcadas.Count == 0)
                return empresa;

            return empresasMarcadas.FirstOrDefault(x => x.Empresa == empresa.Empresa);
        }

        /// <summary>
        /// An empty or null selection means no branch filter, so every employee passes.
        /// </summary>
        private bool FilialIsOk(FuncionarioSimplificado func, ICollection<ushort> idsFiliaisSelecionadas)
        {
            return idsFiliaisSelecionadas == null || idsFiliaisSelecionadas.Count == 0 ||
                            idsFiliaisSelecionadas.Contains(func.IdFilial);
        }

        /// <summary>
        /// Same rule as the branch filter: nothing selected means no department filter.
        /// </summary>
        private bool DepartamentoIsOk(FuncionarioSimplificado func, ICollection<ushort> idsDeptosSelecionados)
        {
            return idsDeptosSelecionados == null || idsDeptosSelecionados.Count == 0 ||
                            idsDeptosSelecionados.Contains(func.IdDepartamento);
        }

        /// <summary>
        /// Retorna um dictionary com a chave sendo a empresa e o value a lista de ids dos empregados com ela.
        /// Os empregados são filtrados de acordo com as filtragens feitas pela tabControl.
        /// </summary>
        private Dictionary<string, List<uint>> GetFuncionariosValidosTree()
        {
            // The keys are company codes (Empresa strings), not AbreEmpresaResult instances, so
            // AtualizaGrid can match pairs whose company object is a different instance.
            Dictionary<string, List<uint>> funcionariosValidos = new Dictionary<string, List<uint>>();

            AbreEmpresaResult[] empresasMarcadas = empresasTreeView.GetEmpresasMarcadas();
            foreach (LinhaFuncionarioEmpresa resVt in LinhasCalculadas)
            {
                AbreEmpresaResult empresa = GetEmpresa(empresasMarcadas, resVt.Empresa);
                if (empresa == null) continue;

                uint idFunc = resVt.Linha.IdFuncionario;
                // The cache key is the company returned by GetEmpresa, which may be the
                // checked-tree instance rather than the pair's own company.
                FuncionarioSimplificado func = GetFuncionarioSimplificado(empresa, idFunc);
                if (func == null) continue;

                // In multi-company view the branch check uses the company's FiliaisAtivas instead
                // of the branch tree. The department tree is always consulted.
                if (FilialIsOk(func, VisualizarMultiEmpresa ? empresa.FiliaisAtivas : filialTreeView.TreeControl.IdsSelecionados) &&
                    DepartamentoIsOk(func,deptoTreeView.TreeControl.IdsSelecionados))
                {
                    if (!funcionariosValidos.ContainsKey(empresa.Empresa))
                        funcionariosValidos.Add(empresa.Empresa, new List<uint>());

                    if (!funcionariosValidos[empresa.Empresa].Contains(func.Id))
                        funcionariosValidos[empresa.Empresa].Add(func.Id);
                }
            }

            return funcionariosValidos;
        }

        private void filialTreeView_FilialChecked(object sender, FilialTreeViewEventArgs e)
        {
            if(!atualizando)
                AtualizaGrid();
        }

        private void deptoTreeView_DepartamentoChecked(object sender, DepartamentoTreeViewEventArgs e)
        {
            if(!atualizando)
                AtualizaGrid();
        }

        private void funcTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (!atualizando)
                AtualizaGrid();
        }

        /// <summary>
        /// Read-through cache: the first request for an employee reads it from storage for that
        /// company and keeps it. A null result is stored too, so a missing employee is not read
        /// again and is returned as null.
        /// </summary>
        private FuncionarioSimplificado GetFuncionarioSimplificado(AbreEmpresaResult empresa, uint idFuncionario)
        {
            FuncionarioSimplificado funcionario;

            Dictionary<uint, FuncionarioSimplificado> dictFunc;
            DictFuncionarios.TryGetValue(empresa, out dictFunc);

            if (dictFunc != null)
            {
                if (dictFunc.TryGetValue(idFuncionario, out funcionario))
                {
                    return funcionario;
                }
            }
            else
            {
                dictFunc = new Dictionary<uint, FuncionarioSimplificado>();
            }


            using (FuncionarioBiz bizFunc = new FuncionarioBiz(empresa))
            {
                funcionario = bizFunc.LeSimplificado(idFuncionario);
                dictFunc[idFuncionario] = funcionario;
                // Writing the inner dictionary back registers it under the company the first time.
                // After that it re-stores the same instance.
                DictFuncionarios[empresa] = dictFunc;
            }

            return funcionario;
        }

        /// <summary>
        /// Same read-through cache as GetFuncionarioSimplificado, for transport lines. A missing
        /// line is also cached as null.
        /// </summary>
        private LinhaTransporte GetLinhaTransporte(AbreEmpresaResult empresa, ushort idLinhaTransporte)
        {
            LinhaTransporte linhaTransporte;

            Dictionary<ushort, LinhaTransporte> dictLinha;
            DictLinhas.TryGetValue(empresa, out dictLinha);

            if (dictLinha != null)
            {
                if (dictLinha.TryGetValue(idLinhaTransporte, out linhaTransporte))
                {
                    return linhaTransporte;
                }
            }
            else
            {
                dictLinha = new Dictionary<ushort, LinhaTransporte>();
            }

            using (LinhaTransporteBiz bizLinha = new LinhaTransporteBiz(empresa))
            {
                linhaTransporte = bizLinha.Le(idLinhaTransporte);
                dictLinha[idLinhaTransporte] = linhaTransporte;
                DictLinhas[empresa] = dictLinha;
            }

            return linhaTransporte;
        }

        /// <summary>
        /// No column has a MappingName, so this handler supplies each cell's text. Discount rows
        /// are red and manual rows blue; a manual discount row ends up blue because that color is
        /// set second. Lookups return an empty string when the employee or line is not found.
        /// </summary>
        private void vtGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            LinhaFuncionarioEmpresa dtSource = e.DataSource as LinhaFuncionarioEmpresa;
            if (dtSource == null) return;

            var empresa = dtSource.Empresa;
            var linha = dtSource.Linha;

            if (linha.Desconto)
            {
                e.Style.TextColor = System.Drawing.Color.Red;
            }
            if (linha.LancamentoManual)
                e.Style.TextColor = System.Drawing.Color.Blue;

            if (e.Column == codGridColumn)
            {
                e.Style.Text = GetFuncionarioSimplificado(empresa, linha.IdFuncionario)?.Codigo.ToString() ?? string.Empty;
                return;
            }
            else if (e.Column == funcionarioGridColumn)
            {
                e.Style.Text = GetFuncionarioSimplificado(empresa, linha.IdFuncionario)?.Nome ?? string.Empty;
                return;
            }
            else if (e.Column == linhaGridColumn)
            {
                e.Style.Text = GetLinhaTransporte(empresa, linha.IdLinhaTransporte)?.Nome ?? string.Empty;
                return;
            }

            else if (e.Column == inicioGridColumn)
            {
                e.Style.Text = Conversao.ParaString(linha.Inicio);
                return;
            }
            else if (e.Column == terminoGridColumn)
            {
                e.Style.Text = Conversao.ParaString(linha.Termino);
                return;
            }
            else if (e.Column == qtdGridColumn)
            {
                e.Style.Text = Conversao.ParaString(linha.Quantidade);
                return;
            }
            else if (e.Column == valorGridColumn)
            {
                e.Style.Text = StringHelper.FormatDecimalToString(linha.ValorTarifa);
                return;
            }
            else if (e.Column == valorTotalGridColumn)
            {
                // The row value is quantity times fare with no sign, so discount rows show a
                // positive amount here. For example, 22 at 5.00 shows 110.00. Only AtualizaTotais
                // subtracts them.
                decimal valorIndividual = linha.Quantidade * linha.ValorTarifa;
                e.Style.Text = StringHelper.FormatDecimalToString(valorIndividual);
                return;
            }
            else if (e.Column == codLinhaGridColumn)
            {
                e.Style.Text = GetLinhaTransporte(empresa, linha.IdLinhaTransporte)?.Codigo.ToString() ?? string.Empty;
                return;
            }
            else if (e.Column == descontoGridColumn)
            {
                e.Style.Text = linha.Desconto ? "Sim" : "Não";
                return;
            }
            else if (e.Column == formaProdutoGridColumn)
            {
                e.Style.Text = EnumHelper.GetDescricao<FormaProduto>(linha.FormaProduto);
            }
        }

        /// <summary>
        /// Without results or a calculation header, the form stays empty and keeps its default
        /// title.
        /// </summary>
        private void ResultadoCalculoValeTransporteForm_Load(object sender, EventArgs e)
        {
            if (Resultados == null ||
                Resultados.Length == 0)
                return;

            CalculoValeTransporte calculo = Resultados[0].CalculoVT;
            if (calculo == null)
                return;

            // Keeps the calculation's delivery period both in the edit boxes and in the fields
            // that AtualizaGridEmpresas restores from.
            periodoInicio = inicioTextBox.Data = calculo.InicioEntrega;
            periodoTermino = terminoTextBox.Data = calculo.TerminoEntrega;
            Text = string.Format("Resultado Cálculo Vale-Transporte - {0} - {1} a {2}",
                calculo.MesAno, StringHelper.FormatDateTimeToString(calculo.InicioEntrega),
                StringHelper.FormatDateTimeToString(calculo.TerminoEntrega));

            // Limits the company tree to the companies that have a result.
            empresasTreeView.EmpresasEspecificas = resultados.Select(x => x.Empresa).ToArray();

            // The grid is filled before the trees are cleared. Clearing them under the atualizando
            // flag keeps each check event from reloading the grid again.
            AtualizaGrid();
            atualizando = true;
            filialTreeView.CheckAll(false);
            deptoTreeView.CheckAll(false);
            atualizando = false;
        }

        /// <summary>
        /// Shared by the transport-company and line filter boxes. It refreshes whatever the
        /// atualizando flag says.
        /// </summary>
        private void RegistroChanged(object sender, EventArgs e)
        {
            AtualizaGrid();
        }

        /// <summary>
        /// Called after the company checks change. Editing is allowed only when at most one company
        /// is checked. The lookups point at the checked company, or at the current company when
        /// none is checked, and the edit fields go back to the calculation's period with no
        /// employee or line chosen.
        /// </summary>
        private void AtualizaGridEmpresas()
        {
            if (!atualizando)
                AtualizaGrid();

            var empresasSelecionadas = empresasTreeView.GetEmpresasMarcadas();
            var empresaUnica = empresasSelecionadas.Length <= 1;
            empresaTransporteTextBox.Enabled = empresaUnica;
            linhaTextBox.Enabled = empresaUnica;
            funcTextBox.Enabled = empresaUnica;
            funcionarioTextBox.Enabled = empresaUnica;
            linhaTransporteTextBox.Enabled = empresaUnica;
            inicioTextBox.Enabled = empresaUnica;
            terminoTextBox.Enabled = empresaUnica;
            quantidadeTextBox.Enabled = empresaUnica;
            valorTarifaTextBox.Enabled = empresaUnica;
            formaProdutoComboBox.Enabled = empresaUnica;
            itensEditor.ReadOnly = !empresaUnica;
            var empresa = empresasSelecionadas.Length == 1 ? empresasSelecionadas[0] : RadarInstance.EmpresaAtual;
            empresaTransporteTextBox.Empresa = empresa;
            linhaTextBox.Empresa = empresa;
            funcTextBox.Empresa = empresa;
            funcionarioTextBox.Empresa = empresa;
            linhaTransporteTextBox.Empresa = empresa;
            funcionarioTextBox.IdRegistroSelecionado = 0;
            linhaTransporteTextBox.IdRegistroSelecionado = 0;
            inicioTextBox.Data = periodoInicio;
            terminoTextBox.Data = periodoTermino;

            // With several companies checked, the dates and amounts are cleared, because no single
            // company owns the entry. With one company they keep the calculation's period, and the
            // amounts are zeroed only when the editor is not showing an existing row.
            if (!empresaUnica)
            {
                inicioTextBox.Data = DateTime.MinValue;
                terminoTextBox.Data = DateTime.MinValue;
                quantidadeTextBox.Valor = decimal.Zero;
                valorTarifaTextBox.Valor = decimal.Zero;
            }
            else
            {
                if (!itensEditor.EstaMostrandoRegistro)
                {
                    quantidadeTextBox.Valor = decimal.Zero;
                    valorTarifaTextBox.Valor = decimal.Zero;
                }
            }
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
        /// The tabs are enabled after the form is shown, so the Load work has already filled the
        /// trees.
        /// </summary>
        private void ResultadoCalculoValeTransporteForm_Shown(object sender, EventArgs e)
        {
            AtualizarTreeEmpresas();
        }

        /// <summary>
        /// Handles the item editor. Insert and change both append the edited pair to the shown and
        /// added lists, and only when every validator passes. Removal moves it to the removed list.
        /// Showing a row loads its values into the edit controls. Returning data builds a new
        /// manual line from those controls.
        /// </summary>
        private void itensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            LinhaFuncionarioEmpresa linhaEmpresa = (LinhaFuncionarioEmpresa)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Inclusao:
                case TipoAcaoItensEditor.Alteracao:
                    {
                        // When validation fails nothing is added and the editor keeps the entered
                        // values, so the user can correct them.
                        if (formValidator.IsValid)
                        {
                            try
                            {
                                LinhasCalculadas.Add(linhaEmpresa);
                                LinhasAdicionadas.Add(linhaEmpresa);

                                AtualizaGrid();
                                itensEditor.OnInclusao();
                            }
                            catch (WKConsistenciaException consistenciaException)
                            {
                                ((BaseForm)FindForm()).MessageBox(consistenciaException.Message);
                            }
                        }
                    }
                    break;
                case TipoAcaoItensEditor.Remocao:
                    {
                        // The pair is taken out of LinhasAdicionadas as well, so a line added and
                        // removed before OK is never saved, though it still appears in
                        // LinhasRemovidas.
                        LinhasCalculadas.Remove(linhaEmpresa);
                        LinhasAdicionadas.Remove(linhaEmpresa);
                        LinhasRemovidas.Add(linhaEmpresa);
                        AtualizaGridEmpresas();
                    }
                    break;
                case TipoAcaoItensEditor.RegistroMostrando:
                    // The lookup boxes are pointed at the row's company before its ids are set, so
                    // the ids are resolved in that company.
                    VerificaEmpresaControlesEdicao(linhaEmpresa.Empresa);
                    // Only manual lines can be removed. Computed lines and a blank new row leave
                    // the button disabled.
                    removerButton.Enabled = linhaEmpresa.Linha != null && linhaEmpresa.Linha.LancamentoManual;
                    // A blank new row (Linha null) starts with the calculation's delivery period.
                    // An existing row shows its own dates.
                    if (Resultados.Length != 0 && linhaEmpresa.Linha == null)
                    {
                        inicioTextBox.Data = Resultados[0].CalculoVT.InicioEntrega;
                        terminoTextBox.Data = Resultados[0].CalculoVT.TerminoEntrega;
                    }
                    else
                    {
                        inicioTextBox.Data = linhaEmpresa.Linha != null ? linhaEmpresa.Linha.Inicio : DateTime.MinValue;
                        terminoTextBox.Data = linhaEmpresa.Linha != null ? linhaEmpresa.Linha.Termino : DateTime.MinValue;
                    }
                    funcionarioTextBox.IdFuncionario = (uint)(linhaEmpresa.Linha != null ? linhaEmpresa.Linha.IdFuncionario : 0);
                    linhaTransporteTextBox.IdLinhaTransporte = linhaEmpresa.Linha != null ? linhaEmpresa.Linha.IdLinhaTransporte : (ushort) 0;
                    quantidadeTextBox.Valor = linhaEmpresa.Linha != null ? linhaEmpresa.Linha.Quantidade : 0;
                    valorTarifaTextBox.Valor = linhaEmpresa.Linha != null ? linhaEmpresa.Linha.ValorTarifa : decimal.Zero;
                    formaProdutoComboBox.SelectedEnumValue = linhaEmpresa.Linha != null ? linhaEmpresa.Linha.FormaProduto : default(FormaProduto);
                    break;
                case TipoAcaoItensEditor.RetornandoDado:
                    // A new line object is built on each return, so the pair does not share a line
                    // with the row it was copied from. It is flagged manual, which is what
                    // okButton_Click saves and what makes the row blue.
                    LinhaTransporteCalculada linha = new LinhaTransporteCalculada();
                    linha.IdFuncionario = funcionarioTextBox.IdFuncionario;
                    linha.IdLinhaTransporte = linhaTransporteTextBox.IdLinhaTransporte;
                    linha.Inicio = inicioTextBox.Data;
                    linha.Termino = terminoTextBox.Data;
                    // The quantity box takes only whole numbers, and its value is cast to the
                    // ushort range of Quantidade.
                    linha.Quantidade = (ushort)quantidadeTextBox.Valor;
                    linha.ValorTarifa = valorTarifaTextBox.Valor;
                    linha.FormaProduto = (FormaProduto)formaProdutoComboBox.SelectedEnumValue;
                    linha.LancamentoManual = true;

                    // The pair's company is taken from the employee lookup box, which
                    // AtualizaGridEmpresas and VerificaEmpresaControlesEdicao point at the single
                    // active company.
                    linhaEmpresa.Empresa = funcionarioTextBox.Empresa;
                    linhaEmpresa.Linha = linha;

                    break;
            }
        }

        /// <summary>
        /// Moves both lookup boxes together, and only when the company changes, so the current
        /// selections are not reset for no reason.
        /// </summary>
        private void VerificaEmpresaControlesEdicao(AbreEmpresaResult empresa)
        {
            if (funcionarioTextBox.Empresa != empresa)
            {
                funcionarioTextBox.Empresa = empresa;
                linhaTransporteTextBox.Empresa = empresa;
            }
        }

        /// <summary>
        /// Checks in order that the start is filled, then the end, then that the period lies within
        /// the calculation's delivery period. ControlToValidate is moved so the message appears
        /// next to the empty box.
        /// </summary>
        private void periodoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (inicioTextBox.Data == DateTime.MinValue)
            {
                periodoCustomValidator.ControlToValidate = inicioTextBox;
                e.IsValid = false;
                e.ErrorMessage = "Início deve ser informado";
                return;
            }

            if (terminoTextBox.Data == DateTime.MinValue)
            {
                periodoCustomValidator.ControlToValidate = terminoTextBox;
                e.IsValid = false;
                e.ErrorMessage = "Término deve ser informado";
                return;
            }

            // If the first result has no calculation header, the period is accepted once both
            // dates are filled.
            CalculoValeTransporte calculoVT = Resultados.FirstOrDefault().CalculoVT;

            if (calculoVT == null)
                return;

            e.IsValid = DateTimeHelper.PeriodoContidoEmOutroPeriodo(inicioTextBox.Data, terminoTextBox.Data, 
                calculoVT.InicioEntrega, calculoVT.TerminoEntrega, true);
        }

        /// <summary>
        /// A fare of zero is rejected, so every saved manual line has a price.
        /// </summary>
        private void tarifaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = valorTarifaTextBox.Valor != decimal.Zero;
        }

        /// <summary>
        /// Fills in the fare for the chosen line as of today. It does nothing while an existing row
        /// is shown, so the stored fare is not overwritten, and it leaves the fare unchanged when
        /// the line has no fare for today.
        /// </summary>
        private void linhaTransporteTextBox_TextChanged(object sender, EventArgs e)
        {
            if (itensEditor.EstaMostrandoRegistro)
                return;

            if (linhaTransporteTextBox.IdLinhaTransporte != 0)
            {
                LinhaTransporte linhaTransporteSelecionada = linhaTransporteTextBox.LinhaTransporteSelecionada;
                if (linhaTransporteSelecionada != null)
                {
                    TarifaTransporte tarifa = linhaTransporteSelecionada.GetTarifa(DateTimeHelper.Today);
                    if (tarifa != null)
                    {
                        valorTarifaTextBox.Valor = tarifa.Valor;
                    }
                }
            }

        }

        /// <summary>
        /// Unsubscribes from the company-opened event, so the event source no longer holds this
        /// form or calls its handler after disposal. The cached lists and dictionaries are released
        /// in both dispose paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                calculoVTFuncBiz?.Dispose();
            }

            RadarInstance.AbriuEmpresa -= RadarInstance_AbriuEmpresa;
            linhasRemovidas = null;
            linhasAdicionadas = null;
            resultados = null;
            dictLinhas = null;
            dictFuncionarios = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler: OK, the three trees, the grid's cell
        /// painting, the filter boxes, the item editor, the five validators, and Load and Shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultadoCalculoValeTransporteForm));
            okButton = new Button();
            tabControl = new WKTabControl();
            empresasTabPage = new TabPage();
            empresasTreeView = new EmpresasFiliaisTreeView();
            filialTabPage = new TabPage();
            filialTreeView = new FilialTreeViewSelecao();
            deptoTabPage = new TabPage();
            deptoTreeView = new DepartamentoTreeViewSelecao();
            treePanel = new Panel();
            totaisGroupBox = new GroupBox();
            totalTextBox = new WKValorTextBox();
            totalPassesTextBox = new WKTextBox();
            qtdLinhasTextBox = new WKTextBox();
            qtdEmpTextBox = new WKTextBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            totaisPanel = new Panel();
            resultadoPanel = new Panel();
            resultadoGroupBox = new GroupBox();
            groupBoxPanel = new Panel();
            linhasPanel = new Panel();
            label13 = new Label();
            formaProdutoComboBox = new BaseEnumComboBox();
            descLinhalabel = new Label();
            label12 = new Label();
            descricaoFuncionarioLabel = new Label();
            funcionarioTextBox = new FuncionarioTextBox();
            label11 = new Label();
            quantidadeTextBox = new WKValorTextBox();
            label10 = new Label();
            valorTarifaTextBox = new WKValorTextBox();
            label9 = new Label();
            terminoTextBox = new DataTextBox();
            inicioTextBox = new DataTextBox();
            label8 = new Label();
            label7 = new Label();
            adicionarButton = new WKButton();
            removerButton = new WKButton();
            vtGrid = new WKGrid();
            codGridColumn = new WKGridColumn();
            funcionarioGridColumn = new WKGridColumn();
            codLinhaGridColumn = new WKGridColumn();
            linhaGridColumn = new WKGridColumn();
            inicioGridColumn = new WKGridColumn();
            terminoGridColumn = new WKGridColumn();
            qtdGridColumn = new WKGridColumn();
            valorGridColumn = new WKGridColumn();
            valorTotalGridColumn = new WKGridColumn();
            descontoGridColumn = new WKGridColumn();
            formaProdutoGridColumn = new WKGridColumn();
            linhaTransporteTextBox = new LinhaTransporteTextBox();
            empresaTransporteTextBox = new TerceiroTextBox();
            descricaoTransporteLabel = new WKToolTipLabel(components);
            verticalSplitter = new WKSplitter();
            filtroPanel = new Panel();
            filtroGroupBox = new GroupBox();
            descricaoFuncLabel = new WKToolTipLabel(components);
            funcLabel = new Label();
            label1 = new Label();
            label2 = new Label();
            descricaoLinhaLabel = new WKToolTipLabel(components);
            funcTextBox = new FuncionarioTextBox();
            linhaTextBox = new LinhaTransporteTextBox();
            itensEditor = new ItensEditor();
            formValidator = new FormValidator();
            empregadoRequiredFieldValidator = new RequiredFieldValidator();
            linhaRequiredFieldValidator = new RequiredFieldValidator();
            periodoCustomValidator = new CustomValidator();
            quantidadeCompareValidator = new CompareValidator();
            tarifaCustomValidator = new CustomValidator();
            tabControl.SuspendLayout();
            empresasTabPage.SuspendLayout();
            filialTabPage.SuspendLayout();
            deptoTabPage.SuspendLayout();
            treePanel.SuspendLayout();
            totaisGroupBox.SuspendLayout();
            totaisPanel.SuspendLayout();
            resultadoPanel.SuspendLayout();
            resultadoGroupBox.SuspendLayout();
            groupBoxPanel.SuspendLayout();
            linhasPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)vtGrid).BeginInit();
            filtroPanel.SuspendLayout();
            filtroGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(704, 18);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // tabControl
            // 
            tabControl.Alignment = TabAlignment.Bottom;
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(empresasTabPage);
            tabControl.Controls.Add(filialTabPage);
            tabControl.Controls.Add(deptoTabPage);
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl.Location = new System.Drawing.Point(4, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(139, 441);
            tabControl.TabIndex = 0;
            // 
            // empresasTabPage
            // 
            empresasTabPage.Controls.Add(empresasTreeView);
            empresasTabPage.Location = new System.Drawing.Point(4, 4);
            empresasTabPage.Name = "empresasTabPage";
            empresasTabPage.Size = new System.Drawing.Size(131, 415);
            empresasTabPage.TabIndex = 2;
            empresasTabPage.Text = "Empresas";
            empresasTabPage.UseVisualStyleBackColor = true;
            // 
            // empresasTreeView
            // 
            empresasTreeView.CheckBoxes = true;
            empresasTreeView.DeveExpandir = false;
            empresasTreeView.Dock = DockStyle.Fill;
            empresasTreeView.ExibirContextMenuDemitidos = false;
            empresasTreeView.HideSelection = false;
            empresasTreeView.ImageIndex = 0;
            empresasTreeView.Location = new System.Drawing.Point(0, 0);
            empresasTreeView.Name = "empresasTreeView";
            empresasTreeView.SelectedImageIndex = 0;
            empresasTreeView.Size = new System.Drawing.Size(131, 415);
            empresasTreeView.SomenteFiliaiseSocial = false;
            empresasTreeView.TabIndex = 0;
            empresasTreeView.Text = "Empresa";
            empresasTreeView.FilialChecked += new FilialTreeViewEventHandler(empresasTreeView_FilialChecked);
            empresasTreeView.EmpresaChecked += new EmpresaTreeViewEventHandler(empresasTreeView_EmpresaChecked);
            // 
            // filialTabPage
            // 
            filialTabPage.Controls.Add(filialTreeView);
            filialTabPage.Location = new System.Drawing.Point(4, 4);
            filialTabPage.Name = "filialTabPage";
            filialTabPage.Padding = new Padding(3);
            filialTabPage.Size = new System.Drawing.Size(134, 415);
            filialTabPage.TabIndex = 0;
            filialTabPage.Text = "Filial";
            filialTabPage.UseVisualStyleBackColor = true;
            // 
            // filialTreeView
            // 
            filialTreeView.CheckBoxes = true;
            filialTreeView.DemonstrarMatrizFilial = true;
            filialTreeView.DeveExpandir = false;
            filialTreeView.Dock = DockStyle.Fill;
            filialTreeView.FilialSelecionada = null;
            filialTreeView.HideSelection = false;
            filialTreeView.ImageIndex = 0;
            filialTreeView.Location = new System.Drawing.Point(3, 3);
            filialTreeView.Modo = default(ModoFilialTreeView);
            filialTreeView.Name = "filialTreeView";
            filialTreeView.PropagaAscendente = false;
            filialTreeView.SelectedImageIndex = 0;
            filialTreeView.Size = new System.Drawing.Size(128, 409);
            filialTreeView.SomenteLeitura = false;
            filialTreeView.TabIndex = 0;
            filialTreeView.Text = "Filial";
            filialTreeView.FilialChecked += new FilialTreeViewEventHandler(filialTreeView_FilialChecked);
            // 
            // deptoTabPage
            // 
            deptoTabPage.Controls.Add(deptoTreeView);
            deptoTabPage.Location = new System.Drawing.Point(4, 4);
            deptoTabPage.Name = "deptoTabPage";
            deptoTabPage.Padding = new Padding(3);
            deptoTabPage.Size = new System.Drawing.Size(134, 415);
            deptoTabPage.TabIndex = 1;
            deptoTabPage.Text = "Departamento";
            deptoTabPage.UseVisualStyleBackColor = true;
            // 
            // deptoTreeView
            // 
            deptoTreeView.CheckBoxes = true;
            deptoTreeView.DeveExpandir = false;
            deptoTreeView.Dock = DockStyle.Fill;
            deptoTreeView.HideSelection = false;
            deptoTreeView.ImageIndex = 0;
            deptoTreeView.Location = new System.Drawing.Point(3, 3);
            deptoTreeView.Name = "deptoTreeView";
            deptoTreeView.PropagaAscendente = false;
            deptoTreeView.SelectedImageIndex = 0;
            deptoTreeView.Size = new System.Drawing.Size(128, 409);
            deptoTreeView.TabIndex = 0;
            deptoTreeView.Text = "Departamento";
            deptoTreeView.DepartamentoChecked += new DepartamentoTreeViewEventHandler(deptoTreeView_DepartamentoChecked);
            // 
            // treePanel
            // 
            treePanel.Controls.Add(tabControl);
            treePanel.Dock = DockStyle.Left;
            treePanel.Location = new System.Drawing.Point(0, 0);
            treePanel.Name = "treePanel";
            treePanel.Size = new System.Drawing.Size(146, 447);
            treePanel.TabIndex = 3;
            // 
            // totaisGroupBox
            // 
            totaisGroupBox.Controls.Add(totalTextBox);
            totaisGroupBox.Controls.Add(totalPassesTextBox);
            totaisGroupBox.Controls.Add(qtdLinhasTextBox);
            totaisGroupBox.Controls.Add(qtdEmpTextBox);
            totaisGroupBox.Controls.Add(label6);
            totaisGroupBox.Controls.Add(label5);
            totaisGroupBox.Controls.Add(label4);
            totaisGroupBox.Controls.Add(label3);
            totaisGroupBox.Location = new System.Drawing.Point(3, 3);
            totaisGroupBox.Name = "totaisGroupBox";
            totaisGroupBox.Size = new System.Drawing.Size(552, 40);
            totaisGroupBox.TabIndex = 0;
            totaisGroupBox.TabStop = false;
            totaisGroupBox.Text = "Totais";
            // 
            // totalTextBox
            // 
            totalTextBox.CasasDecimais = 2;
            totalTextBox.Location = new System.Drawing.Point(465, 13);
            totalTextBox.MaximoInteiros = 14;
            totalTextBox.Name = "totalTextBox";
            totalTextBox.ReadOnly = true;
            totalTextBox.Size = new System.Drawing.Size(80, 20);
            totalTextBox.TabIndex = 3;
            totalTextBox.Text = "0,00";
            totalTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // totalPassesTextBox
            // 
            totalPassesTextBox.Location = new System.Drawing.Point(358, 13);
            totalPassesTextBox.Name = "totalPassesTextBox";
            totalPassesTextBox.ReadOnly = true;
            totalPassesTextBox.Size = new System.Drawing.Size(60, 20);
            totalPassesTextBox.TabIndex = 2;
            // 
            // qtdLinhasTextBox
            // 
            qtdLinhasTextBox.Location = new System.Drawing.Point(212, 13);
            qtdLinhasTextBox.Name = "qtdLinhasTextBox";
            qtdLinhasTextBox.ReadOnly = true;
            qtdLinhasTextBox.Size = new System.Drawing.Size(60, 20);
            qtdLinhasTextBox.TabIndex = 1;
            // 
            // qtdEmpTextBox
            // 
            qtdEmpTextBox.Location = new System.Drawing.Point(72, 13);
            qtdEmpTextBox.Name = "qtdEmpTextBox";
            qtdEmpTextBox.ReadOnly = true;
            qtdEmpTextBox.Size = new System.Drawing.Size(60, 20);
            qtdEmpTextBox.TabIndex = 0;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(429, 20);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(34, 13);
            label6.TabIndex = 7;
            label6.Text = "Total:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(277, 20);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(71, 13);
            label5.TabIndex = 6;
            label5.Text = "Total Passes:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(139, 20);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(64, 13);
            label4.TabIndex = 5;
            label4.Text = "Qtd. Linhas:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 13);
            label3.TabIndex = 4;
            label3.Text = "Qtd. Empr.:";
            // 
            // totaisPanel
            // 
            totaisPanel.Controls.Add(okButton);
            totaisPanel.Controls.Add(totaisGroupBox);
            totaisPanel.Dock = DockStyle.Bottom;
            totaisPanel.Location = new System.Drawing.Point(0, 496);
            totaisPanel.Name = "totaisPanel";
            totaisPanel.Size = new System.Drawing.Size(788, 47);
            totaisPanel.TabIndex = 1;
            // 
            // resultadoPanel
            // 
            resultadoPanel.Controls.Add(resultadoGroupBox);
            resultadoPanel.Dock = DockStyle.Fill;
            resultadoPanel.Location = new System.Drawing.Point(0, 0);
            resultadoPanel.Name = "resultadoPanel";
            resultadoPanel.Size = new System.Drawing.Size(788, 496);
            resultadoPanel.TabIndex = 0;
            // 
            // resultadoGroupBox
            // 
            resultadoGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            resultadoGroupBox.Controls.Add(groupBoxPanel);
            resultadoGroupBox.Location = new System.Drawing.Point(5, 6);
            resultadoGroupBox.Name = "resultadoGroupBox";
            resultadoGroupBox.Size = new System.Drawing.Size(780, 466);
            resultadoGroupBox.TabIndex = 0;
            resultadoGroupBox.TabStop = false;
            resultadoGroupBox.Text = "Resultado";
            // 
            // groupBoxPanel
            // 
            groupBoxPanel.Controls.Add(linhasPanel);
            groupBoxPanel.Controls.Add(verticalSplitter);
            groupBoxPanel.Controls.Add(filtroPanel);
            groupBoxPanel.Controls.Add(treePanel);
            groupBoxPanel.Dock = DockStyle.Fill;
            groupBoxPanel.Location = new System.Drawing.Point(3, 16);
            groupBoxPanel.Name = "groupBoxPanel";
            groupBoxPanel.Size = new System.Drawing.Size(774, 447);
            groupBoxPanel.TabIndex = 0;
            // 
            // linhasPanel
            // 
            linhasPanel.Controls.Add(label13);
            linhasPanel.Controls.Add(formaProdutoComboBox);
            linhasPanel.Controls.Add(descLinhalabel);
            linhasPanel.Controls.Add(label12);
            linhasPanel.Controls.Add(descricaoFuncionarioLabel);
            linhasPanel.Controls.Add(funcionarioTextBox);
            linhasPanel.Controls.Add(label11);
            linhasPanel.Controls.Add(quantidadeTextBox);
            linhasPanel.Controls.Add(label10);
            linhasPanel.Controls.Add(valorTarifaTextBox);
            linhasPanel.Controls.Add(label9);
            linhasPanel.Controls.Add(terminoTextBox);
            linhasPanel.Controls.Add(inicioTextBox);
            linhasPanel.Controls.Add(label8);
            linhasPanel.Controls.Add(label7);
            linhasPanel.Controls.Add(adicionarButton);
            linhasPanel.Controls.Add(removerButton);
            linhasPanel.Controls.Add(vtGrid);
            linhasPanel.Controls.Add(linhaTransporteTextBox);
            linhasPanel.Dock = DockStyle.Fill;
            linhasPanel.Location = new System.Drawing.Point(149, 101);
            linhasPanel.Name = "linhasPanel";
            linhasPanel.Size = new System.Drawing.Size(625, 346);
            linhasPanel.TabIndex = 0;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(10, 307);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(94, 13);
            label13.TabIndex = 15;
            label13.Text = "Forma do Produto:";
            // 
            // formaProdutoComboBox
            // 
            formaProdutoComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            formaProdutoComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            formaProdutoComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            formaProdutoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            formaProdutoComboBox.Filtro = new string[0];
            formaProdutoComboBox.Location = new System.Drawing.Point(110, 299);
            formaProdutoComboBox.Name = "formaProdutoComboBox";
            formaProdutoComboBox.Size = new System.Drawing.Size(115, 21);
            formaProdutoComboBox.TabIndex = 7;
            // 
            // descLinhalabel
            // 
            descLinhalabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            descLinhalabel.AutoSize = true;
            descLinhalabel.Location = new System.Drawing.Point(206, 228);
            descLinhalabel.Name = "descLinhalabel";
            descLinhalabel.Size = new System.Drawing.Size(0, 13);
            descLinhalabel.TabIndex = 16;
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(12, 202);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(64, 13);
            label12.TabIndex = 1;
            label12.Text = "Empregado:";
            // 
            // descricaoFuncionarioLabel
            // 
            descricaoFuncionarioLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            descricaoFuncionarioLabel.AutoSize = true;
            descricaoFuncionarioLabel.Location = new System.Drawing.Point(206, 203);
            descricaoFuncionarioLabel.Name = "descricaoFuncionarioLabel";
            descricaoFuncionarioLabel.Size = new System.Drawing.Size(0, 13);
            descricaoFuncionarioLabel.TabIndex = 3;
            // 
            // funcionarioTextBox
            // 
            funcionarioTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            funcionarioTextBox.DescricaoLabel = descricaoFuncionarioLabel;
            funcionarioTextBox.FilialTextBox = null;
            funcionarioTextBox.GeneroMasculino = true;
            funcionarioTextBox.Location = new System.Drawing.Point(110, 195);
            funcionarioTextBox.Name = "funcionarioTextBox";
            funcionarioTextBox.Size = new System.Drawing.Size(90, 20);
            funcionarioTextBox.TabIndex = 1;
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(12, 282);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(65, 13);
            label11.TabIndex = 10;
            label11.Text = "Quantidade:";
            // 
            // quantidadeTextBox
            // 
            quantidadeTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            quantidadeTextBox.CasasDecimais = 0;
            quantidadeTextBox.Location = new System.Drawing.Point(110, 274);
            quantidadeTextBox.MaximoInteiros = 14;
            quantidadeTextBox.Name = "quantidadeTextBox";
            quantidadeTextBox.Size = new System.Drawing.Size(53, 20);
            quantidadeTextBox.SomenteInteiros = true;
            quantidadeTextBox.TabIndex = 5;
            quantidadeTextBox.Text = "0";
            quantidadeTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(170, 280);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(39, 13);
            label10.TabIndex = 12;
            label10.Text = "Tarífa:";
            // 
            // valorTarifaTextBox
            // 
            valorTarifaTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            valorTarifaTextBox.CasasDecimais = 2;
            valorTarifaTextBox.Location = new System.Drawing.Point(226, 273);
            valorTarifaTextBox.MaximoInteiros = 14;
            valorTarifaTextBox.Name = "valorTarifaTextBox";
            valorTarifaTextBox.Size = new System.Drawing.Size(90, 20);
            valorTarifaTextBox.TabIndex = 6;
            valorTarifaTextBox.Text = "0,00";
            valorTarifaTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(207, 254);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(13, 13);
            label9.TabIndex = 8;
            label9.Text = "à";
            // 
            // terminoTextBox
            // 
            terminoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            terminoTextBox.Location = new System.Drawing.Point(226, 248);
            terminoTextBox.Name = "terminoTextBox";
            terminoTextBox.Size = new System.Drawing.Size(90, 20);
            terminoTextBox.TabIndex = 4;
            terminoTextBox.Text = "00/00/0000";
            // 
            // inicioTextBox
            // 
            inicioTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            inicioTextBox.Location = new System.Drawing.Point(110, 248);
            inicioTextBox.Name = "inicioTextBox";
            inicioTextBox.Size = new System.Drawing.Size(90, 20);
            inicioTextBox.TabIndex = 3;
            inicioTextBox.Text = "00/00/0000";
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(12, 255);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(48, 13);
            label8.TabIndex = 6;
            label8.Text = "Período:";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(12, 228);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(36, 13);
            label7.TabIndex = 4;
            label7.Text = "Linha:";
            // 
            // adicionarButton
            // 
            adicionarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            adicionarButton.Location = new System.Drawing.Point(465, 320);
            adicionarButton.Name = "adicionarButton";
            adicionarButton.Size = new System.Drawing.Size(75, 23);
            adicionarButton.TabIndex = 14;
            adicionarButton.Text = "Adicionar";
            adicionarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            removerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            removerButton.Location = new System.Drawing.Point(546, 320);
            removerButton.Name = "removerButton";
            removerButton.Size = new System.Drawing.Size(75, 23);
            removerButton.TabIndex = 15;
            removerButton.Text = "&Remover";
            removerButton.UseVisualStyleBackColor = true;
            // 
            // vtGrid
            // 
            vtGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            vtGrid.AutoValidate = AutoValidate.Disable;
            vtGrid.Columns.AddRange(new WKGridColumn[] {
                codGridColumn,
                funcionarioGridColumn,
                codLinhaGridColumn,
                linhaGridColumn,
                inicioGridColumn,
                terminoGridColumn,
                qtdGridColumn,
                valorGridColumn,
                valorTotalGridColumn,
                descontoGridColumn,
                formaProdutoGridColumn});
            vtGrid.Location = new System.Drawing.Point(2, 7);
            vtGrid.Name = "vtGrid";
            vtGrid.Size = new System.Drawing.Size(620, 182);
            vtGrid.TabIndex = 0;
            vtGrid.LoadCellStyle += new LoadCellStyleEventHandler(vtGrid_LoadCellStyle);
            // 
            // codGridColumn
            // 
            codGridColumn.DefaultWidth = 40;
            codGridColumn.MappingName = null;
            codGridColumn.Text = "Cód.";
            // 
            // funcionarioGridColumn
            // 
            funcionarioGridColumn.DefaultWidth = 200;
            funcionarioGridColumn.MappingName = null;
            funcionarioGridColumn.Text = "Empregado";
            // 
            // codLinhaGridColumn
            // 
            codLinhaGridColumn.DefaultWidth = 40;
            codLinhaGridColumn.MappingName = null;
            codLinhaGridColumn.Text = "Cód";
            // 
            // linhaGridColumn
            // 
            linhaGridColumn.DefaultWidth = 250;
            linhaGridColumn.MappingName = null;
            linhaGridColumn.Text = "Linha";
            // 
            // inicioGridColumn
            // 
            inicioGridColumn.DefaultWidth = 70;
            inicioGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            inicioGridColumn.MappingName = null;
            inicioGridColumn.Text = "Início";
            // 
            // terminoGridColumn
            // 
            terminoGridColumn.DefaultWidth = 70;
            terminoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            terminoGridColumn.MappingName = null;
            terminoGridColumn.Text = "Término";
            // 
            // qtdGridColumn
            // 
            qtdGridColumn.DefaultWidth = 30;
            qtdGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            qtdGridColumn.MappingName = null;
            qtdGridColumn.Text = "Qtd.";
            // 
            // valorGridColumn
            // 
            valorGridColumn.DefaultWidth = 45;
            valorGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            valorGridColumn.MappingName = null;
            valorGridColumn.Text = "Valor";
            // 
            // valorTotalGridColumn
            // 
            valorTotalGridColumn.DefaultWidth = 75;
            valorTotalGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            valorTotalGridColumn.MappingName = null;
            valorTotalGridColumn.Text = "Valor Total";
            // 
            // descontoGridColumn
            // 
            descontoGridColumn.DefaultWidth = 60;
            descontoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            descontoGridColumn.MappingName = null;
            descontoGridColumn.Text = "Desconto";
            // 
            // formaProdutoGridColumn
            // 
            formaProdutoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            formaProdutoGridColumn.MappingName = null;
            formaProdutoGridColumn.Text = "Forma do Produto";
            // 
            // linhaTransporteTextBox
            // 
            linhaTransporteTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            linhaTransporteTextBox.DescricaoLabel = descLinhalabel;
            linhaTransporteTextBox.GeneroMasculino = true;
            linhaTransporteTextBox.Location = new System.Drawing.Point(110, 221);
            linhaTransporteTextBox.Name = "linhaTransporteTextBox";
            linhaTransporteTextBox.Size = new System.Drawing.Size(90, 20);
            linhaTransporteTextBox.TabIndex = 2;
            linhaTransporteTextBox.TerceiroTextBox = empresaTransporteTextBox;
            linhaTransporteTextBox.TextChanged += new EventHandler(linhaTransporteTextBox_TextChanged);
            // 
            // empresaTransporteTextBox
            // 
            empresaTransporteTextBox.DescricaoLabel = descricaoTransporteLabel;
            empresaTransporteTextBox.GeneroMasculino = true;
            empresaTransporteTextBox.Location = new System.Drawing.Point(83, 15);
            empresaTransporteTextBox.Name = "empresaTransporteTextBox";
            empresaTransporteTextBox.Size = new System.Drawing.Size(80, 20);
            empresaTransporteTextBox.TabIndex = 9;
            empresaTransporteTextBox.RegistroChanged += new EventHandler(RegistroChanged);
            // 
            // descricaoTransporteLabel
            // 
            descricaoTransporteLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descricaoTransporteLabel.Location = new System.Drawing.Point(172, 22);
            descricaoTransporteLabel.Name = "descricaoTransporteLabel";
            descricaoTransporteLabel.Size = new System.Drawing.Size(452, 13);
            descricaoTransporteLabel.TabIndex = 13;
            // 
            // verticalSplitter
            // 
            verticalSplitter.Location = new System.Drawing.Point(146, 101);
            verticalSplitter.Name = "verticalSplitter";
            verticalSplitter.Size = new System.Drawing.Size(3, 346);
            verticalSplitter.TabIndex = 2;
            verticalSplitter.TabStop = false;
            // 
            // filtroPanel
            // 
            filtroPanel.Controls.Add(filtroGroupBox);
            filtroPanel.Dock = DockStyle.Top;
            filtroPanel.Location = new System.Drawing.Point(146, 0);
            filtroPanel.Name = "filtroPanel";
            filtroPanel.Size = new System.Drawing.Size(628, 101);
            filtroPanel.TabIndex = 0;
            // 
            // filtroGroupBox
            // 
            filtroGroupBox.Controls.Add(descricaoFuncLabel);
            filtroGroupBox.Controls.Add(funcLabel);
            filtroGroupBox.Controls.Add(descricaoTransporteLabel);
            filtroGroupBox.Controls.Add(label1);
            filtroGroupBox.Controls.Add(label2);
            filtroGroupBox.Controls.Add(descricaoLinhaLabel);
            filtroGroupBox.Controls.Add(funcTextBox);
            filtroGroupBox.Controls.Add(empresaTransporteTextBox);
            filtroGroupBox.Controls.Add(linhaTextBox);
            filtroGroupBox.Dock = DockStyle.Fill;
            filtroGroupBox.Location = new System.Drawing.Point(0, 0);
            filtroGroupBox.Name = "filtroGroupBox";
            filtroGroupBox.Size = new System.Drawing.Size(628, 101);
            filtroGroupBox.TabIndex = 0;
            filtroGroupBox.TabStop = false;
            filtroGroupBox.Text = "Filtro";
            // 
            // descricaoFuncLabel
            // 
            descricaoFuncLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descricaoFuncLabel.Location = new System.Drawing.Point(172, 72);
            descricaoFuncLabel.Name = "descricaoFuncLabel";
            descricaoFuncLabel.Size = new System.Drawing.Size(452, 13);
            descricaoFuncLabel.TabIndex = 17;
            // 
            // funcLabel
            // 
            funcLabel.AutoSize = true;
            funcLabel.Location = new System.Drawing.Point(5, 72);
            funcLabel.Name = "funcLabel";
            funcLabel.Size = new System.Drawing.Size(64, 13);
            funcLabel.TabIndex = 16;
            funcLabel.Text = "Empregado:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(5, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(61, 13);
            label1.TabIndex = 12;
            label1.Text = "Transporte:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 47);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(36, 13);
            label2.TabIndex = 14;
            label2.Text = "Linha:";
            // 
            // descricaoLinhaLabel
            // 
            descricaoLinhaLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descricaoLinhaLabel.Location = new System.Drawing.Point(172, 47);
            descricaoLinhaLabel.Name = "descricaoLinhaLabel";
            descricaoLinhaLabel.Size = new System.Drawing.Size(452, 13);
            descricaoLinhaLabel.TabIndex = 15;
            // 
            // funcTextBox
            // 
            funcTextBox.DescricaoLabel = descricaoFuncLabel;
            funcTextBox.FilialTextBox = null;
            funcTextBox.GeneroMasculino = true;
            funcTextBox.Location = new System.Drawing.Point(83, 65);
            funcTextBox.Name = "funcTextBox";
            funcTextBox.Size = new System.Drawing.Size(80, 20);
            funcTextBox.TabIndex = 11;
            funcTextBox.RegistroChanged += new EventHandler(funcTextBox_RegistroChanged);
            // 
            // linhaTextBox
            // 
            linhaTextBox.DescricaoLabel = descricaoLinhaLabel;
            linhaTextBox.GeneroMasculino = true;
            linhaTextBox.Location = new System.Drawing.Point(83, 40);
            linhaTextBox.Name = "linhaTextBox";
            linhaTextBox.Size = new System.Drawing.Size(80, 20);
            linhaTextBox.TabIndex = 10;
            linhaTextBox.TerceiroTextBox = empresaTransporteTextBox;
            linhaTextBox.RegistroChanged += new EventHandler(RegistroChanged);
            // 
            // itensEditor
            // 
            itensEditor.AdicionarButton = adicionarButton;
            itensEditor.AlterarButton = null;
            itensEditor.Grid = vtGrid;
            itensEditor.RemoverButton = removerButton;
            itensEditor.TipoDadoEdicao = null;
            itensEditor.Acao += new ItensEditorEventHandler(itensEditor_Acao);
            // 
            // formValidator
            // 
            formValidator.Validators.AddRange(new BaseValidator[] {
                empregadoRequiredFieldValidator,
                linhaRequiredFieldValidator,
                periodoCustomValidator,
                quantidadeCompareValidator,
                tarifaCustomValidator});
            // 
            // empregadoRequiredFieldValidator
            // 
            empregadoRequiredFieldValidator.ControlToValidate = funcionarioTextBox;
            empregadoRequiredFieldValidator.CustomMessage = false;
            empregadoRequiredFieldValidator.Enabled = true;
            empregadoRequiredFieldValidator.ErrorMessage = "Empregado deve ser informado.";
            // 
            // linhaRequiredFieldValidator
            // 
            linhaRequiredFieldValidator.ControlToValidate = linhaTransporteTextBox;
            linhaRequiredFieldValidator.CustomMessage = false;
            linhaRequiredFieldValidator.Enabled = true;
            linhaRequiredFieldValidator.ErrorMessage = "Linha deve ser informada.";
            // 
            // periodoCustomValidator
            // 
            periodoCustomValidator.ControlToValidate = inicioTextBox;
            periodoCustomValidator.CustomMessage = false;
            periodoCustomValidator.Enabled = true;
            periodoCustomValidator.ErrorMessage = "Período deve estar contido na competência de cálculo";
            periodoCustomValidator.CustomValidation += new CustomValidationEventHandler(periodoCustomValidator_CustomValidation);
            // 
            // quantidadeCompareValidator
            // 
            quantidadeCompareValidator.ControlToValidate = quantidadeTextBox;
            quantidadeCompareValidator.CustomMessage = false;
            quantidadeCompareValidator.Enabled = true;
            quantidadeCompareValidator.ErrorMessage = "Quantidade deve ser informada.";
            quantidadeCompareValidator.ValorComparacao = "0";
            // 
            // tarifaCustomValidator
            // 
            tarifaCustomValidator.ControlToValidate = valorTarifaTextBox;
            tarifaCustomValidator.CustomMessage = false;
            tarifaCustomValidator.Enabled = true;
            tarifaCustomValidator.ErrorMessage = "Tarifa deve ser informada.";
            tarifaCustomValidator.CustomValidation += new CustomValidationEventHandler(tarifaCustomValidator_CustomValidation);
            // 
            // ResultadoCalculoValeTransporteForm
            // 
            ClientSize = new System.Drawing.Size(788, 543);
            Controls.Add(resultadoPanel);
            Controls.Add(totaisPanel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(700, 500);
            Name = "ResultadoCalculoValeTransporteForm";
            Load += new EventHandler(ResultadoCalculoValeTransporteForm_Load);
            Shown += new EventHandler(ResultadoCalculoValeTransporteForm_Shown);
            tabControl.ResumeLayout(false);
            empresasTabPage.ResumeLayout(false);
            filialTabPage.ResumeLayout(false);
            deptoTabPage.ResumeLayout(false);
            treePanel.ResumeLayout(false);
            totaisGroupBox.ResumeLayout(false);
            totaisGroupBox.PerformLayout();
            totaisPanel.ResumeLayout(false);
            resultadoPanel.ResumeLayout(false);
            resultadoGroupBox.ResumeLayout(false);
            groupBoxPanel.ResumeLayout(false);
            linhasPanel.ResumeLayout(false);
            linhasPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)vtGrid).EndInit();
            filtroPanel.ResumeLayout(false);
            filtroGroupBox.ResumeLayout(false);
            filtroGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
