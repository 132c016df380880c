/*
 * Edits a list of grouped reports, each a RelatorioAgrupamento<TFiltro> holding a report type, a
 * filter, a model, a modeler and a copy count, shown in a grid and stored on an
 * AgrupamentoRelatorios record. Picking a type in the combo creates a fresh item typed by that
 * report's filter. The Filtro button then opens the matching layout-selection dialog, and on OK
 * writes the dialog's filter, model and modeler into that item. ItensEditor drives add, change and
 * remove through itensEditor_Acao, where the validators gate changes and AtualizaDataSource
 * rebuilds the grid. OnMostraRegistros and OnRecuperaRegistros move the list in from and out to
 * the record, and AjustaUserControlConformeTipo sets the grouping kind that limits the combo and
 * some dialog options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Radar.Relatorio;

namespace FPAgrRel
{
    public partial class RelatorioAgrupamentoUserControl : DataUserControl
    {
        /// <summary>
        /// Dialog of the filter session now running. Each Cria* method overwrites it with a new
        /// instance and uses it only inside that call, so its value between calls is just the last
        /// dialog opened.
        /// </summary>
        private SelecaoLeiauteForm selecaoLeiauteForm;
        /// <summary>
        /// Backing field for RelatorioAgrupamentos. It stays null until the property getter first
        /// runs or OnMostraRegistros assigns a list.
        /// </summary>
        private List<RelatorioAgrupamentoBase> relatorioAgrupamentos;
        private System.Windows.Forms.GroupBox groupBox1;
        private WK.Windows.Forms.WKGrid wkGrid;
        private System.Windows.Forms.Label label2;
        private WK.Windows.Forms.WKTextBox copiasTextBox;
        private System.Windows.Forms.Label label1;
        private WK.Radar.Folha.Windows.TipoRelatorioAgrupamentoComboBox tipoRelatorioAgrupamentoComboBox;
        private WK.Windows.Forms.WKButton removerButton;
        private WK.Windows.Forms.WKButton filtroButton;
        private WK.Windows.Forms.WKButton alterarButton;
        private WK.Windows.Forms.WKButton adicionarButton;
        private WK.Windows.Forms.WKGridColumn relatorioGridColumn;
        private WK.Windows.Forms.WKGridColumn modeloGridColumn;
        private WK.Windows.Forms.WKGridColumn copiasGridColumn;
        /// <summary>
        /// Links the Adicionar, Alterar and Remover buttons and the grid, and reports each user
        /// action through its Acao event to itensEditor_Acao.
        /// </summary>
        private WK.Windows.Forms.ItensEditor itensEditor;
        /// <summary>
        /// Moves values between the controls and the item in edit by the bind property names set in
        /// InitializeComponent: "Relatorio" for the combo and "Copias" for the copies box.
        /// </summary>
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        /// <summary>
        /// Runs the four validators below together; itensEditor_Acao reads its IsValid before it
        /// adds or replaces an item.
        /// </summary>
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.CustomValidator relatorioCustomValidator;
        private WK.Windows.Forms.Validators.CustomValidator filtroCustomValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator copiasRequiredFieldValidator;
        private WK.Windows.Forms.Validators.NumericValidator copiasNumericValidator;
        /// <summary>
        /// Designer container; Dispose frees it only when it was created, so a null value is
        /// skipped.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, then sets up the editor. The order matters: itensEditor exists only
        /// after InitializeComponent, and InitializeComponent itself sets TipoDadoEdicao to null.
        /// </summary>
        public RelatorioAgrupamentoUserControl()
        {
            InitializeComponent();
            // The editor is told its items are RelatorioAgrupamentoBase, the base that every typed
            // item built in InstanciaRelatorioAgrupamento shares.
            itensEditor.TipoDadoEdicao = typeof(RelatorioAgrupamentoBase);
            // Starts the editor in inclusion mode, the same state AtualizaDataSource restores
            // after each refresh.
            itensEditor.OnInclusao();
        }

        /// <summary>
        /// List of configured reports. The getter never returns null: on first read with no list
        /// assigned it creates and keeps an empty one, so LimpaCampos or a Remover before any
        /// record is shown works on that empty list.
        /// </summary>
        private List<RelatorioAgrupamentoBase> RelatorioAgrupamentos
        {
            get { return relatorioAgrupamentos ?? (relatorioAgrupamentos = new List<RelatorioAgrupamentoBase>()); }
            // Assigning null is allowed; the next read then replaces it with a new empty list.
            set { relatorioAgrupamentos = value; }
        }

        /// <summary>
        /// Item the form is editing. InstanciaRelatorioAgrupamento replaces it whenever the combo
        /// changes, and Mostrar replaces it with the editor's copy of the clicked row. The Cria*
        /// methods cast it to the generic type that matches the selected report, so its runtime
        /// type must follow the combo.
        /// </summary>
        private RelatorioAgrupamentoBase RelatorioAgrupamentoEmEdicao
        {
            get;
            set;
        }

        /// <summary>
        /// Callback raised at the end of every itensEditor_Acao call. Its argument is true when the
        /// list has no items, for example after the last row is removed.
        /// </summary>
        public AlterouListaRelatoriosEvent AlterouListaRelatorios { get; set; }

        /// <summary>
        /// Grouping kind, set only by AjustaUserControlConformeTipo. The receipt, alimony-receipt
        /// and averages dialogs read it to pick one constructor flag.
        /// </summary>
        private TipoAgrupamentoRelatorios TipoAgrupamentoRelatorios { get; set; }

        /// <summary>
        /// Opens the filter dialog for the report type now in the combo. Each case calls one Cria*
        /// method, and several types share a method that takes a parameter. Nenhum and any value
        /// not listed fall through and do nothing; the button is also disabled for Nenhum by the
        /// combo handler.
        /// </summary>
        private void filtroButton_Click( object sender, EventArgs e )
        {
            switch( tipoRelatorioAgrupamentoComboBox.TipoRelatorioAgrupamentoSelecionado )
            {
            case TipoRelatorioAgrupamento.Contrato:
                CriaSelecaoLeiauteContratosForm();
                break;
            case TipoRelatorioAgrupamento.Fichario:
                CriaSelecaoLeiauteFichariosForm();
                break;
            case TipoRelatorioAgrupamento.EmpregadoDocumentos:
                CriaSelecaoEmpregadosDocumentosForm();
                break;
            case TipoRelatorioAgrupamento.FichaRegistroGeral:
                // Both ficha-registro types share one method and differ only in the literal code
                // passed. The method turns that code into its constructor flag and
                // FuncaoDocumento.
                CriaSelecaoFuncionarioFichaRegistroForm( "FRG" );
                break;
            case TipoRelatorioAgrupamento.FichaRegistroDocumento:
                CriaSelecaoFuncionarioFichaRegistroForm( "FRD" );
                break;
            case TipoRelatorioAgrupamento.FolhaPagamento:
                // Payroll and severance receipts share CriaSelecaoReciboPagamentoForm and differ
                // only by the TipoReciboPagamento value.
                CriaSelecaoReciboPagamentoForm( TipoReciboPagamento.FolhaPagamento );
                break;
            case TipoRelatorioAgrupamento.Rescisao:
                CriaSelecaoReciboPagamentoForm( TipoReciboPagamento.Rescisao );
                break;
            case TipoRelatorioAgrupamento.PensaoAlimenticia:
                CriaSelecaoReciboPensaoAlimenticiaForm();
                break;
            case TipoRelatorioAgrupamento.Medias:
                CriaSelecaoRelacaoMediasForm();
                break;
            case TipoRelatorioAgrupamento.DocumentosRescisao:
                CriaSelecaoDocumentosRescisaoForm();
                break;
            case TipoRelatorioAgrupamento.Ppp:
                CriaSelecaoPPPForm();
                break;
            case TipoRelatorioAgrupamento.AtualizacaoCtps:
                CriaSelecaoAtualizacaoCTPSForm();
                break;
            case TipoRelatorioAgrupamento.ResumoCalculo:
                CriaSelecaoResumoCalculoForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoCalculo:
                CriaSelecaoRelacaoCalculoForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoCustoEmpregado:
                CriaSelecaoRelacaoCustosForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoLiquidosDePagar:
                CriaSelecaoRelacaoLiquidosForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoGpsPeriodo:
                CriaSelecaoRelacaoGPSPeriodoForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoCompensacaoOrigem:
                // The two compensation reports share one method, which uses the type to choose
                // both the configuration code and the dialog title.
                CriaSelecaoRelacaoCompensacao(TipoRelatorioAgrupamento.RelacaoCompensacaoOrigem);
                break;
            case TipoRelatorioAgrupamento.RelacaoCompensacaoGPS:
                CriaSelecaoRelacaoCompensacao(TipoRelatorioAgrupamento.RelacaoCompensacaoGPS);
                break;
            case TipoRelatorioAgrupamento.RelacaoFGTS:
                CriaSelecaoRelacaoFGTSForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoINSS:
                CriaSelecaoRelacaoINSSForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoIRRF:
                CriaSelecaoRelacaoIRRFForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoEventosCalculados:
                // The three calculated-events reports share one dialog. They differ by
                // TipoRelatorioEventoCalculado and by the document object, which supplies the
                // function code and title and is disposed inside the called method.
                CriaSelecaoRelacaoRubricasCalculadasForm(TipoRelatorioEventoCalculado.Rubricas, new WK.Radar.Folha.Biz.Relatorio.DocumentoEventosCalculados());
                break;
            case TipoRelatorioAgrupamento.RelacaoFichaFinanceiraPorFuncionario:
                CriaSelecaoRelacaoRubricasCalculadasForm(TipoRelatorioEventoCalculado.RubricasPorFuncionario, new WK.Radar.Folha.Biz.Relatorio.DocumentoFichaFinanceiraPorFuncionario());
                break;
            case TipoRelatorioAgrupamento.RelacaoFichaFinanceiraPorEvento:
                CriaSelecaoRelacaoRubricasCalculadasForm(TipoRelatorioEventoCalculado.RubricasPorEvento, new WK.Radar.Folha.Biz.Relatorio.DocumentoFichaFinanceiraPorEventoCalc());
                break;
            case TipoRelatorioAgrupamento.RelacaoPensaoAlimenticia:
                CriaSelecaoRelacaoPensaoAlimenticiaForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoPISFolha:
                CriaSelecaoRelacaoPISForm();
                break;
            case TipoRelatorioAgrupamento.RelacaoAcumuladores:
                CriaSelecaoRelacaoAcumuladoresForm();
                break;
            case TipoRelatorioAgrupamento.MapaTroco:
                CriaSelecaoMapaTrocoForm();
                break;
            case TipoRelatorioAgrupamento.MediasPrevisao:
                CriaSelecaoMediaPrevisaoForm();
                break;
            case TipoRelatorioAgrupamento.Desoneracao:
                CriaSelecaoDesoneracaoForm();
                break;
            case TipoRelatorioAgrupamento.Provisao:
                CriaSelecaoProvisaoForm();
                break;
            case TipoRelatorioAgrupamento.InformativoFerias:
                CriaSelecaoFeriasInformativoForm();
                break;
            case TipoRelatorioAgrupamento.DocumentosFerias:
                CriaSelecaoFeriasDocumentosForm();
                break;
            case TipoRelatorioAgrupamento.GuiasGPSNormal:
                CriaSelecaoGuiasGPSNormal();
                break;
            case TipoRelatorioAgrupamento.GuiasDARFNormal:
                // Normal and complementary DARF guides share one method and differ only in the
                // TipoDARF given to the dialog.
                CriaSelecaoGuiasDARF(TipoDARF.Normal);
                break;
            case TipoRelatorioAgrupamento.GuiasDARFComplementar:
                CriaSelecaoGuiasDARF(TipoDARF.Complementar);
                break;
            }
        }

        /// <summary>
        /// Template for the layout-based Cria* methods. Create the dialog, turn off filter
        /// memorising, add its layout types and attach the Load handler typed by the filter. Show
        /// it modally and, on OK, copy filter, model and modeler into the item in edit, then detach
        /// the handler in finally.
        /// </summary>
        private void CriaSelecaoLeiauteContratosForm()
        {
            selecaoLeiauteForm = new SelecaoLeiauteRelatorioContratosForm( false );
            // Set before ShowDialog, so it is in place when the dialog loads.
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            // The handler's type argument matches the filter type of the cast below. It is
            // attached before ShowDialog so it runs while the dialog loads.
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<ParametrosDocumentoFuncionarioBase>;
            try
            {
                // Only OK changes the item; any other result leaves filter, model and modeler as
                // they were. The hard cast below throws InvalidCastException if the item's generic
                // type is not RelatorioAgrupamento<ParametrosDocumentoFuncionarioBase>, which
                // InstanciaRelatorioAgrupamento creates for Contrato.
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<ParametrosDocumentoFuncionarioBase>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelatorioContratosForm ).Parametros;
                    // Only the first selected layout is read; its Modelo and its
                    // TipoLeiaute.TipoModelador become the item's model and modeler.
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                // Runs whether the dialog returned OK, was cancelled or threw, so the handler
                // never stays attached to this dialog instance.
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<ParametrosDocumentoFuncionarioBase>;
            }
        }

        /// <summary>
        /// Same steps as the contracts dialog, with the index-card dialog. The filter comes from
        /// its Parametros property, typed ParametrosDocumentoFuncionarioBase like the Fichario
        /// item.
        /// </summary>
        private void CriaSelecaoLeiauteFichariosForm()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelatorioFichariosForm( false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<ParametrosDocumentoFuncionarioBase>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<ParametrosDocumentoFuncionarioBase>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelatorioFichariosForm ).Parametros;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<ParametrosDocumentoFuncionarioBase>;
            }
        }

        /// <summary>
        /// Empties the list and refreshes the grid, which also puts the editor back into inclusion
        /// mode. AlterouListaRelatorios is not raised here.
        /// </summary>
        internal void LimpaCampos()
        {
            RelatorioAgrupamentos.Clear();
            AtualizaDataSource();
        }

        /// <summary>
        /// Employee-documents dialog, built with (true, false). Unlike the two methods above, the
        /// filter is read from its Filtro property; the item type is still
        /// ParametrosDocumentoFuncionarioBase.
        /// </summary>
        private void CriaSelecaoEmpregadosDocumentosForm()
        {
            selecaoLeiauteForm = new WK.Radar.Windows.Relatorio.SelecaoLeiauteFuncionarioDocumentosForm( true, false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<ParametrosDocumentoFuncionarioBase>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<ParametrosDocumentoFuncionarioBase>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as WK.Radar.Windows.Relatorio.SelecaoLeiauteFuncionarioDocumentosForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<ParametrosDocumentoFuncionarioBase>;
            }
        }

        /// <summary>
        /// Ficha-registro dialog for the given code. The first constructor argument is true only
        /// when funcao equals "FRD", and FuncaoDocumento receives the same code. With "FRG" the
        /// flag is false.
        /// </summary>
        private void CriaSelecaoFuncionarioFichaRegistroForm( string funcao )
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteFichaRegistroForm( funcao == "FRD", false ) { FuncaoDocumento = funcao };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            // The filter type here is FiltroDocumentoFichaRegistro, the type
            // InstanciaRelatorioAgrupamento creates for both ficha-registro entries.
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroDocumentoFichaRegistro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroDocumentoFichaRegistro>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteFichaRegistroForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroDocumentoFichaRegistro>;
            }
        }

        /// <summary>
        /// Pay-receipt dialog. Its third constructor argument is true only when the grouping kind
        /// is Rescisao, and TipoRecibo comes from the caller. For example, grouping FolhaPagamento
        /// with a Rescisao receipt gives false and TipoRecibo.Rescisao.
        /// </summary>
        private void CriaSelecaoReciboPagamentoForm( TipoReciboPagamento tipoRecibo )
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteReciboPagamentoForm( false, false, TipoAgrupamentoRelatorios == TipoAgrupamentoRelatorios.Rescisao ) { TipoRecibo = tipoRecibo };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroReciboPagamento>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroReciboPagamento>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteReciboPagamentoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroReciboPagamento>;
            }
        }

        /// <summary>
        /// Alimony-receipt dialog. Its third constructor argument is true for every grouping kind
        /// except FolhaPagamento, so Rescisao, Ferias or Admissao all give true.
        /// </summary>
        private void CriaSelecaoReciboPensaoAlimenticiaForm()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteReciboPensaoAlimenticiaForm( false, false, TipoAgrupamentoRelatorios != TipoAgrupamentoRelatorios.FolhaPagamento );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroDocumentoPensaoAlimenticia>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroDocumentoPensaoAlimenticia>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteReciboPensaoAlimenticiaForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroDocumentoPensaoAlimenticia>;
            }
        }

        /// <summary>
        /// Template for the WKRel Cria* methods. They fetch a report configuration, preset
        /// ModeloRelatorio and the title, add layout types for the Wkrel modeler and attach the
        /// WKRel Load handler. On OK they store the filter, ModeloRelatorio as model and the fixed
        /// Wkrel modeler. Selecionados is not read on this path.
        /// </summary>
        private void CriaSelecaoRelacaoMediasForm()
        {
            // Called before the dialog opens, so it runs even when the user cancels. Only
            // nomeRelatorio from the result is used.
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "MED", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            // The last constructor argument follows the alimony-receipt rule: true unless the
            // grouping kind is FolhaPagamento.
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoMediasForm( WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, false, false, false, TipoAgrupamentoRelatorios != TipoAgrupamentoRelatorios.FolhaPagamento ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relatorio Médias" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<MediaFiltroRel>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<MediaFiltroRel>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoMediasForm ).Filtro;
                    // ModeloRelatorio is read after the dialog closes, so it holds whatever the
                    // dialog left there, starting from retorno.nomeRelatorio.
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<MediaFiltroRel>;
            }
        }

        /// <summary>
        /// Severance-documents dialog. Its filter is read from FiltroRescisao and must be a
        /// FiltroDocumentoRescisao to fit the item created for DocumentosRescisao.
        /// </summary>
        private void CriaSelecaoDocumentosRescisaoForm()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteFuncionarioComplementarForm( false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroDocumentoRescisao>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroDocumentoRescisao>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteFuncionarioComplementarForm ).FiltroRescisao;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroDocumentoRescisao>;
            }
        }

        /// <summary>
        /// PPP dialog on the layout path; the item must be RelatorioAgrupamento&lt;FiltroPPP&gt;.
        /// </summary>
        private void CriaSelecaoPPPForm()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteFuncionarioPPPForm( false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroPPP>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroPPP>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteFuncionarioPPPForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroPPP>;
            }
        }

        /// <summary>
        /// CTPS-update dialog on the layout path, built with (false, false); the item must be
        /// RelatorioAgrupamento&lt;AnotacaoCTPSFiltro&gt;.
        /// </summary>
        private void CriaSelecaoAtualizacaoCTPSForm()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteAtualizacoesCTPSForm( false, false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<AnotacaoCTPSFiltro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<AnotacaoCTPSFiltro>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteAtualizacoesCTPSForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<AnotacaoCTPSFiltro>;
            }
        }

        /// <summary>
        /// Calculation-summary report on the WKRel path; the filter is
        /// RelatorioResumoCalculoFiltro.
        /// </summary>
        private void CriaSelecaoResumoCalculoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RCO", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteResumoCalculoForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Resumo de Cálculo" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<RelatorioResumoCalculoFiltro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<RelatorioResumoCalculoFiltro>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteResumoCalculoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<RelatorioResumoCalculoFiltro>;
            }
        }

        /// <summary>
        /// Calculation-list report on the WKRel path; the filter is FiltroRelacaoCalculo.
        /// </summary>
        private void CriaSelecaoRelacaoCalculoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RCA", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoCalculoForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relacao Calculo Texto" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoCalculo>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoCalculo>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoCalculoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoCalculo>;
            }
        }

        /// <summary>
        /// Employee-cost report on the WKRel path; the filter is FiltroCustoEmpregado.
        /// </summary>
        private void CriaSelecaoRelacaoCustosForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RCE", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoCustoEmpregadoForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relação de Custo do Empregado" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroCustoEmpregado>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroCustoEmpregado>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoCustoEmpregadoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroCustoEmpregado>;
            }
        }

        /// <summary>
        /// Net-pay list on the WKRel path, using the bank-list dialog; the filter is
        /// FiltroRelacaoBancaria.
        /// </summary>
        private void CriaSelecaoRelacaoLiquidosForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RBC", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoBancariaForm( false, false ) {
                ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relação de Líquidos a Pagar"
            };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoBancaria>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoBancaria>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoBancariaForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoBancaria>;
            }
        }

        /// <summary>
        /// GPS-by-period list on the WKRel path. Its dialog takes a single boolean, and the filter
        /// is FiltroRelacaoGPSPeriodo.
        /// </summary>
        private void CriaSelecaoRelacaoGPSPeriodoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RGP", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoGPSPeriodoForm( false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relação de GPS por Período" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoGPSPeriodo>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoGPSPeriodo>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoGPSPeriodoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoGPSPeriodo>;
            }
        }

        /// <summary>
        /// Both compensation types end here. The configuration code and the title are each picked
        /// by one comparison with RelacaoCompensacaoOrigem, and any other value gets the GPS
        /// variants. Both store a RelatorioRelacaoCmpINSSFiltro.
        /// </summary>
        private void CriaSelecaoRelacaoCompensacao(TipoRelatorioAgrupamento tipoRelatorio)
        {
            var retorno = RadarWinApp.ConfiguraRelatorio(Modulo.FolhaPagamento, tipoRelatorio== TipoRelatorioAgrupamento.RelacaoCompensacaoOrigem ? "CIO" : "CIG", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal);
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoCmpINSSForm(false, false) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = tipoRelatorio == TipoRelatorioAgrupamento.RelacaoCompensacaoOrigem ? "Relatório de Compensação - Por Origem" : "Relatório de Compensação - Por GPS" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute(Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "");
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<RelatorioRelacaoCmpINSSFiltro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ((RelatorioAgrupamento<RelatorioRelacaoCmpINSSFiltro>)RelatorioAgrupamentoEmEdicao).Filtro = (selecaoLeiauteForm as SelecaoLeiauteRelacaoCmpINSSForm).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<RelatorioRelacaoCmpINSSFiltro>;
            }
        }

        /// <summary>
        /// FGTS list on the WKRel path; the filter is FiltroRelacaoFGTS.
        /// </summary>
        private void CriaSelecaoRelacaoFGTSForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RFG", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoFGTSForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relação de FGTS" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoFGTS>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoFGTS>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoFGTSForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoFGTS>;
            }
        }

        /// <summary>
        /// INSS list on the WKRel path; the filter is FiltroRelacaoINSS.
        /// </summary>
        private void CriaSelecaoRelacaoINSSForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RIN", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoINSSForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relacao INSS por Filial" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoINSS>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoINSS>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoINSSForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoINSS>;
            }
        }

        /// <summary>
        /// IRRF list on the WKRel path; the filter is FiltroRelacaoIRRF.
        /// </summary>
        private void CriaSelecaoRelacaoIRRFForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RIR", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoIRRFForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relacao IRRF por Filial" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoIRRF>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoIRRF>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoIRRFForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoIRRF>;
            }
        }

        /// <summary>
        /// Shared WKRel dialog for the three calculated-events reports. The configuration code
        /// comes from documento.GetFuncao() and the title from documento.GetTitulo(), and
        /// tipoRelatorioRbcCalculada goes to the dialog. This method takes ownership of documento
        /// and disposes it at the end.
        /// </summary>
        private void CriaSelecaoRelacaoRubricasCalculadasForm(TipoRelatorioEventoCalculado tipoRelatorioRbcCalculada, WK.Radar.Relatorio.IGeradorWKRelExportacaoAutomatica documento)
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, documento.GetFuncao(), "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoEventosCalculadosForm( false, false, WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, tipoRelatorioRbcCalculada ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = documento.GetTitulo() };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroEventosCalculados>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroEventosCalculados>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoEventosCalculadosForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroEventosCalculados>;
                // The document is disposed in finally, after the handler is removed, so it is
                // released on OK, cancel or exception. Objects that do not implement IDisposable
                // are left alone.
                var disposable = documento as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Alimony list on the WKRel path; the filter is RelatorioRelacaoPensoesAlimenticiasFiltro.
        /// </summary>
        private void CriaSelecaoRelacaoPensaoAlimenticiaForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RPA", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoPensoesAlimenticiasForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relatório de Pensões Alimentícias" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<RelatorioRelacaoPensoesAlimenticiasFiltro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<RelatorioRelacaoPensoesAlimenticiasFiltro>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoPensoesAlimenticiasForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<RelatorioRelacaoPensoesAlimenticiasFiltro>;
            }
        }

        /// <summary>
        /// PIS list on the WKRel path; the filter is FiltroPISFolha.
        /// </summary>
        private void CriaSelecaoRelacaoPISForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RPF", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoPISForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relação de PIS s/ Folha" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroPISFolha>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroPISFolha>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoPISForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroPISFolha>;
            }
        }

        /// <summary>
        /// Accumulators list on the WKRel path; the filter is FiltroRelacaoAcumuladores.
        /// </summary>
        private void CriaSelecaoRelacaoAcumuladoresForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "RAC", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoAcumuladoresForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relação de Acumululadores" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroRelacaoAcumuladores>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroRelacaoAcumuladores>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoAcumuladoresForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroRelacaoAcumuladores>;
            }
        }

        /// <summary>
        /// Change map on the WKRel path; the filter is MapaTrocoFiltro.
        /// </summary>
        private void CriaSelecaoMapaTrocoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "MAP", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteMapaTrocoForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Mapa de Troco" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<MapaTrocoFiltro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<MapaTrocoFiltro>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteMapaTrocoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<MapaTrocoFiltro>;
            }
        }

        /// <summary>
        /// Averages-forecast report on the WKRel path. Unlike the averages dialog, its constructor
        /// takes no grouping-dependent flag.
        /// </summary>
        private void CriaSelecaoMediaPrevisaoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "MED", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteRelacaoPrevisaoMediasForm( WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, false, false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relatorio Previsão de Médias" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<MediaFiltroRelPrevisao>;
            try
            {
                // The filter is converted with as, so a dialog Filtro that is not a
                // MediaFiltroRelPrevisao is stored as null instead of throwing.
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<MediaFiltroRelPrevisao>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteRelacaoPrevisaoMediasForm ).Filtro as MediaFiltroRelPrevisao;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<MediaFiltroRelPrevisao>;
            }
        }

        /// <summary>
        /// Payroll-relief report on the WKRel path; the filter is FiltroDesoneracao.
        /// </summary>
        private void CriaSelecaoDesoneracaoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "DES", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteDesoneracaoForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relatório Desoneração" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroDesoneracao>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroDesoneracao>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteDesoneracaoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroDesoneracao>;
            }
        }

        /// <summary>
        /// Provisions report on the WKRel path; the filter is FiltroProvisao.
        /// </summary>
        private void CriaSelecaoProvisaoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "PRV", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm         = new WK.Radar.Folha.Windows.SelecaoLeiauteProvisaoForm( false, false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Relatório de Provisões Texto" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroProvisao>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroProvisao>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteProvisaoForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroProvisao>;
            }
        }

        /// <summary>
        /// Vacation informative on the WKRel path; the filter is FiltroFeriasInformativo.
        /// </summary>
        private void CriaSelecaoFeriasInformativoForm()
        {
            var retorno = RadarWinApp.ConfiguraRelatorio( Modulo.FolhaPagamento, "FER", "", TipoDataRelatorio.Comercial, TipoUtilizacaoLinhaSub.Normal );
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteFeriasForm( false ) { ModeloRelatorio = retorno.nomeRelatorio, Relatorio = "Ferias Texto" };
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute( Modulo.FolhaPagamento, "", WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel, "" );
            selecaoLeiauteForm.Load += SelecaoLeiauteWKRel_Load<FiltroFeriasInformativo>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroFeriasInformativo>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteFeriasForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.ModeloRelatorio);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = WK.Radar.Relatorio.Leiaute.TipoModelador.Wkrel;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiauteWKRel_Load<FiltroFeriasInformativo>;
            }
        }

        /// <summary>
        /// Vacation documents use the layout path, with model and modeler from Selecionados[0].
        /// DocumentosFerias is still in relatoriosWKRel, so its copy count is locked at 1.
        /// </summary>
        private void CriaSelecaoFeriasDocumentosForm()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteDocumentoFeriasForm( false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FeriasFiltro>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FeriasFiltro>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteDocumentoFeriasForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FeriasFiltro>;
            }
        }

        /// <summary>
        /// Normal GPS guides use the layout path with a FiltroGPSNormal. GuiasGPSNormal is also in
        /// relatoriosWKRel, so copies are locked at 1.
        /// </summary>
        private void CriaSelecaoGuiasGPSNormal()
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecaoLeiauteGPSEmpresasForm( false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroGPSNormal>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroGPSNormal>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecaoLeiauteGPSEmpresasForm ).Filtro;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroGPSNormal>;
            }
        }

        /// <summary>
        /// DARF guides use the layout path. tipoDarf goes to the dialog constructor, and the filter
        /// is read from FiltroIRRF, matching the FiltroIRRF item created for both DARF types.
        /// </summary>
        private void CriaSelecaoGuiasDARF(TipoDARF tipoDarf)
        {
            selecaoLeiauteForm = new WK.Radar.Folha.Windows.SelecionaLeiauteDARFForm( tipoDarf, false );
            selecaoLeiauteForm.MemorizarFiltro = false;
            selecaoLeiauteForm.AdicionaTipoLeiaute();
            selecaoLeiauteForm.Load += SelecaoLeiaute_Load<FiltroIRRF>;
            try
            {
                if (selecaoLeiauteForm.ShowDialog() == DialogResult.OK)
                {
                    ( (RelatorioAgrupamento<FiltroIRRF>)RelatorioAgrupamentoEmEdicao ).Filtro = ( selecaoLeiauteForm as SelecionaLeiauteDARFForm ).FiltroIRRF;
                    RelatorioAgrupamentoEmEdicao.SetModelo(selecaoLeiauteForm.Selecionados[0].Modelo);
                    RelatorioAgrupamentoEmEdicao.TipoModelador = selecaoLeiauteForm.Selecionados[0].TipoLeiaute.TipoModelador;
                }
            }
            finally
            {
                selecaoLeiauteForm.Load -= SelecaoLeiaute_Load<FiltroIRRF>;
            }
        }

        /// <summary>
        /// Bridges ItensEditor and the list. Mostrar copies the clicked item into the form and
        /// makes the editor's copy of it the item being edited. Recuperar writes the form fields
        /// (report type, copies) back into that copy. Incluir and Alterar change the list only when every
        /// validator passes, so an invalid item is neither added nor overwritten.
        /// </summary>
        private void itensEditor_Acao( object source, ItensEditorEventArgs e )
        {
            // Mostrar and Recuperar only move data between form and item. Incluir, Alterar and
            // Remover also change the list, and Remover skips validation.
            switch (e.Acao)
            {
            case TipoAcaoItensEditor.Mostrar:
                formDataBinder.Mostra( e.ObjetoEmEdicao );
                // The item is assigned after formDataBinder.Mostra. Showing the item sets the
                // combo, which fires SelectedIndexChanged and creates a fresh item, and that fresh
                // item is then replaced by the copy of the grid's one. Reversing the two lines would
                // leave an empty item in edit.
                RelatorioAgrupamentoEmEdicao = ( RelatorioAgrupamentoBase )itensEditor.ObjetoEmEdicao;
                break;
            case TipoAcaoItensEditor.Recuperar:
                // Writes the combo and copies values into the item in edit through the bind
                // properties "Relatorio" and "Copias". The filter, model and modeler set by the
                // dialog stay untouched.
                formDataBinder.Recupera( RelatorioAgrupamentoEmEdicao );
                break;
            case TipoAcaoItensEditor.Incluir:
            case TipoAcaoItensEditor.Alterar:
                // When validation fails nothing is added or replaced and the grid is not
                // refreshed, but AlterouListaRelatorios below is still raised.
                if (formValidator.IsValid)
                {
                    // Alterar overwrites the slot at e.ItemIndex with the item in edit; Incluir
                    // appends it. Add does not check for duplicates, so the same report type can
                    // appear more than once.
                    if (e.Acao == TipoAcaoItensEditor.Alterar)
                        RelatorioAgrupamentos[e.ItemIndex] = RelatorioAgrupamentoEmEdicao;
                    else
                        RelatorioAgrupamentos.Add( RelatorioAgrupamentoEmEdicao );
                    // Rebuilds the grid from the updated list and sets the editor back to
                    // inclusion.
                    AtualizaDataSource();
                }
                break;
            case TipoAcaoItensEditor.Remover:
                // Removal is by identity, not by index: the selected item, which the editor hands.
                RelatorioAgrupamentos.Remove( ( RelatorioAgrupamentoBase )e.ObjetoEmEdicao );
                // List.Remove drops only the first element equal to the given object. If none
                // matches the list stays as it was, yet the grid is still rebuilt.
                AtualizaDataSource();
                break;
            }
            // Raised after every action, Mostrar and Recuperar included, and whether or not
            // validation passed. The argument is true when the list is empty, for example after
            // removing the only row.
            if( AlterouListaRelatorios != null )
                AlterouListaRelatorios(RelatorioAgrupamentos.Any() == false);
        }

        /// <summary>
        /// Refreshes the grid and resets the editor. The grid gets a new ArrayList filled from the
        /// list, so later changes to RelatorioAgrupamentos show only after the next call.
        /// </summary>
        private void AtualizaDataSource()
        {
            wkGrid.DataSource = new ArrayList( RelatorioAgrupamentos );
            wkGrid.Reload();
            // Editor back in inclusion mode after each refresh, the state the constructor also
            // sets.
            itensEditor.OnInclusao();
        }
        
        /// <summary>
        /// Sets the grouping kind for this control. The kind is stored first because later Cria*
        /// calls read it to choose constructor flags.
        /// </summary>
        public void AjustaUserControlConformeTipo(TipoAgrupamentoRelatorios tipoAgrupamentoRelatorios)
        {
            TipoAgrupamentoRelatorios = tipoAgrupamentoRelatorios;
            switch (tipoAgrupamentoRelatorios)
            {
                case TipoAgrupamentoRelatorios.NaoUsar:
                    // NaoUsar makes the editor read-only and leaves the combo mode as it was.
                    // Values not listed in the switch change neither the editor nor the combo.
                    itensEditor.ReadOnly = true;
                    break;
                case TipoAgrupamentoRelatorios.Rescisao:
                    itensEditor.ReadOnly = false;
                    // Every kind other than NaoUsar turns editing back on and calls the combo's
                    // matching Modo* method for its kind.
                    tipoRelatorioAgrupamentoComboBox.ModoRescisao();
                    break;
                case TipoAgrupamentoRelatorios.Admissao:
                    itensEditor.ReadOnly = false;
                    tipoRelatorioAgrupamentoComboBox.ModoAdmissao();
                    break;
                case TipoAgrupamentoRelatorios.FolhaPagamento:
                    itensEditor.ReadOnly = false;
                    tipoRelatorioAgrupamentoComboBox.ModoFolhaPagamento();
                    break;
                case TipoAgrupamentoRelatorios.Ferias:
                    itensEditor.ReadOnly = false;
                    tipoRelatorioAgrupamentoComboBox.ModoFerias();
                    break;
                case TipoAgrupamentoRelatorios.Guias:
                    itensEditor.ReadOnly = false;
                    tipoRelatorioAgrupamentoComboBox.ModoGuias();
                    break;
            }
        }

        /// <summary>
        /// Writes the edited list into the first record's Editado object. Only Registros[0] is
        /// read, and the cast requires that object to be an AgrupamentoRelatorios.
        /// </summary>
        public override void OnRecuperaRegistros( RegistroEventArgs e )
        {
            AgrupamentoRelatorios agrupamentoRelatorios = (AgrupamentoRelatorios)e.Registros[0].Editado;
            // The record receives the list returned by CollectionHelper.CloneGenericList, not the
            // RelatorioAgrupamentos reference itself.
            agrupamentoRelatorios.RelatoriosAgrupamento = CollectionHelper.CloneGenericList( RelatorioAgrupamentos );
        }

        /// <summary>
        /// Loads the list from the first record's Inicial object and refreshes the grid. Any list
        /// edited before this call is replaced.
        /// </summary>
        public override void OnMostraRegistros( RegistroEventArgs e )
        {
            AgrupamentoRelatorios agrupamento = (AgrupamentoRelatorios)e.Registros[0].Inicial;
            // The control keeps the list returned by CloneGenericList, not the record's
            // RelatoriosAgrupamento reference.
            RelatorioAgrupamentos = CollectionHelper.CloneGenericList( agrupamento.RelatoriosAgrupamento );
            AtualizaDataSource();
        }

        /// <summary>
        /// Runs on every combo change, including those caused by formDataBinder.Mostra. It enables
        /// the Filtro button unless the type is Nenhum and handles the copies field. It then
        /// replaces the item in edit with a fresh one for the new type, dropping any filter chosen
        /// for the earlier type.
        /// </summary>
        private void tipoRelatorioAgrupamentoComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            filtroButton.Enabled = tipoRelatorioAgrupamentoComboBox.TipoRelatorioAgrupamentoSelecionado != TipoRelatorioAgrupamento.Nenhum;
            // Copies are editable only for types outside relatoriosWKRel. Choosing RelacaoFGTS
            // disables the box and sets it to "1"; choosing Contrato enables it and keeps its
            // text.
            copiasTextBox.Enabled = !relatoriosWKRel.Contains(tipoRelatorioAgrupamentoComboBox.TipoRelatorioAgrupamentoSelecionado);
            if (!copiasTextBox.Enabled)
                copiasTextBox.Text = "1";
            // Must run on every change so the item's generic type matches the cast in the dialog
            // method that filtroButton_Click will call for the new type.
            InstanciaRelatorioAgrupamento();
        }

        /// <summary>
        /// Creates an empty item whose filter type is the one the matching Cria* method casts to.
        /// Types that share a dialog share a filter type, for example both DARF entries use
        /// FiltroIRRF. Nenhum and unlisted values create nothing and leave the earlier item in
        /// edit.
        /// </summary>
        private void InstanciaRelatorioAgrupamento()
        {
            switch( tipoRelatorioAgrupamentoComboBox.TipoRelatorioAgrupamentoSelecionado )
            {
                case TipoRelatorioAgrupamento.Contrato:
                case TipoRelatorioAgrupamento.Fichario:
                case TipoRelatorioAgrupamento.EmpregadoDocumentos:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<ParametrosDocumentoFuncionarioBase>();
                    break;
                case TipoRelatorioAgrupamento.FichaRegistroGeral:
                case TipoRelatorioAgrupamento.FichaRegistroDocumento:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroDocumentoFichaRegistro>();
                    break;
                case TipoRelatorioAgrupamento.FolhaPagamento:
                case TipoRelatorioAgrupamento.Rescisao:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroReciboPagamento>();
                    break;
                case TipoRelatorioAgrupamento.PensaoAlimenticia:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroDocumentoPensaoAlimenticia>();
                    break;
                case TipoRelatorioAgrupamento.Medias:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<MediaFiltroRel>();
                    break;
                case TipoRelatorioAgrupamento.DocumentosRescisao:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroDocumentoRescisao>();
                    break;
                case TipoRelatorioAgrupamento.Ppp:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroPPP>();
                    break;
                case TipoRelatorioAgrupamento.AtualizacaoCtps:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<AnotacaoCTPSFiltro>();
                    break;
                case TipoRelatorioAgrupamento.ResumoCalculo:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<RelatorioResumoCalculoFiltro>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoCalculo:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoCalculo>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoCustoEmpregado:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroCustoEmpregado>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoLiquidosDePagar:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoBancaria>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoGpsPeriodo:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoGPSPeriodo>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoCompensacaoOrigem:
                case TipoRelatorioAgrupamento.RelacaoCompensacaoGPS:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<RelatorioRelacaoCmpINSSFiltro>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoFGTS:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoFGTS>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoINSS:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoINSS>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoIRRF:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoIRRF>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoEventosCalculados:
                case TipoRelatorioAgrupamento.RelacaoFichaFinanceiraPorFuncionario:
                case TipoRelatorioAgrupamento.RelacaoFichaFinanceiraPorEvento:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroEventosCalculados>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoPensaoAlimenticia:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<RelatorioRelacaoPensoesAlimenticiasFiltro>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoPISFolha:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroPISFolha>();
                    break;
                case TipoRelatorioAgrupamento.RelacaoAcumuladores:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroRelacaoAcumuladores>();
                    break;
                case TipoRelatorioAgrupamento.MapaTroco:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<MapaTrocoFiltro>();
                    break;
                case TipoRelatorioAgrupamento.MediasPrevisao:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<MediaFiltroRelPrevisao>();
                    break;
                case TipoRelatorioAgrupamento.Desoneracao:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroDesoneracao>();
                    break;
                case TipoRelatorioAgrupamento.Provisao:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroProvisao>();
                    break;
                case TipoRelatorioAgrupamento.InformativoFerias:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroFeriasInformativo>();
                    break;
                case TipoRelatorioAgrupamento.DocumentosFerias:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FeriasFiltro>();
                    break;
                case TipoRelatorioAgrupamento.GuiasGPSNormal:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroGPSNormal>();
                    break;
                case TipoRelatorioAgrupamento.GuiasDARFNormal:
                case TipoRelatorioAgrupamento.GuiasDARFComplementar:
                    RelatorioAgrupamentoEmEdicao = new RelatorioAgrupamento<FiltroIRRF>();
                    break;
            }
        }

        /// <summary>
        /// Report types whose copy count is fixed at 1. Membership is tested with Contains in the
        /// combo handler. Besides the WKRel dialogs, the list also holds DocumentosFerias,
        /// GuiasGPSNormal and both DARF entries, which use the layout path.
        /// </summary>
        private readonly static TipoRelatorioAgrupamento[] relatoriosWKRel = new TipoRelatorioAgrupamento[]
        {
            TipoRelatorioAgrupamento.Medias,
            TipoRelatorioAgrupamento.ResumoCalculo ,
            TipoRelatorioAgrupamento.RelacaoCalculo,
            TipoRelatorioAgrupamento.RelacaoCustoEmpregado ,
            TipoRelatorioAgrupamento.RelacaoLiquidosDePagar ,
            TipoRelatorioAgrupamento.RelacaoGpsPeriodo ,
            TipoRelatorioAgrupamento.RelacaoCompensacaoOrigem ,
            TipoRelatorioAgrupamento.RelacaoCompensacaoGPS,
            TipoRelatorioAgrupamento.RelacaoFGTS ,
            TipoRelatorioAgrupamento.RelacaoINSS ,
            TipoRelatorioAgrupamento.RelacaoIRRF ,
            TipoRelatorioAgrupamento.RelacaoEventosCalculados ,
            TipoRelatorioAgrupamento.RelacaoFichaFinanceiraPorEvento ,
            TipoRelatorioAgrupamento.RelacaoFichaFinanceiraPorFuncionario ,
            TipoRelatorioAgrupamento.RelacaoPensaoAlimenticia ,
            TipoRelatorioAgrupamento.RelacaoPISFolha ,
            TipoRelatorioAgrupamento.RelacaoAcumuladores ,
            TipoRelatorioAgrupamento.MapaTroco ,
            TipoRelatorioAgrupamento.MediasPrevisao ,
            TipoRelatorioAgrupamento.Desoneracao ,
            TipoRelatorioAgrupamento.Provisao ,
            TipoRelatorioAgrupamento.InformativoFerias ,
            TipoRelatorioAgrupamento.DocumentosFerias,
            TipoRelatorioAgrupamento.GuiasGPSNormal ,
            TipoRelatorioAgrupamento.GuiasDARFNormal ,
            TipoRelatorioAgrupamento.GuiasDARFComplementar ,
        };

        /// <summary>
        /// Fills the text of the two unmapped columns for each row. The copies column has
        /// MappingName "Copias" and is not handled here, so it shows the bound value.
        /// </summary>
        private void wkGrid_LoadCellStyle( object sender, LoadCellStyleEventArgs e )
        {
            // Rows whose data is not a RelatorioAgrupamentoBase give null here, and both branches
            // then leave the cell text unchanged.
            RelatorioAgrupamentoBase relatorio = e.DataSource as RelatorioAgrupamentoBase;

            if (e.Column == relatorioGridColumn)
            {
                // The report column shows the description EnumHelper returns for the item's
                // Relatorio value, not the enum name.
                if (relatorio != null)
                    e.Style.Text = EnumHelper.GetDescricao( relatorio.Relatorio );
            }
            else if (e.Column == modeloGridColumn && relatorio != null)
                e.Style.Text = relatorio.GetModelo();
        }

        /// <summary>
        /// The report field is valid for any selection other than Nenhum.
        /// </summary>
        private void relatorioCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = tipoRelatorioAgrupamentoComboBox.TipoRelatorioAgrupamentoSelecionado != TipoRelatorioAgrupamento.Nenhum; 
        }

        /// <summary>
        /// Validity of the filter is left to the item's own ValidoParaGravar, so each filter type
        /// decides what a complete filter is.
        /// </summary>
        private void filtroCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = RelatorioAgrupamentoEmEdicao.ValidoParaGravar();
        }

        protected override void Dispose( bool disposing )
        {
            // Frees the designer container only on an explicit dispose and only when it exists,
            // then always lets the base class dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout and wiring. The combo binds to "Relatorio" and the copies box to
        /// "Copias", which is how Mostra and Recupera move those two values. The editor gets the
        /// three buttons, the grid and the Acao handler. The copies box is checked as required and
        /// as an integer from 1 to 150000. The grid's LoadCellStyle, the combo's
        /// SelectedIndexChanged and the Filtro button's Click are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.filtroButton = new WK.Windows.Forms.WKButton();
            this.label2 = new System.Windows.Forms.Label();
            this.copiasTextBox = new WK.Windows.Forms.WKTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tipoRelatorioAgrupamentoComboBox = new WK.Radar.Folha.Windows.TipoRelatorioAgrupamentoComboBox();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.relatorioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.modeloGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.copiasGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.itensEditor = new WK.Windows.Forms.ItensEditor();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.relatorioCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.filtroCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.copiasRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.copiasNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.groupBox1, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.groupBox1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.adicionarButton);
            this.groupBox1.Controls.Add(this.alterarButton);
            this.groupBox1.Controls.Add(this.removerButton);
            this.groupBox1.Controls.Add(this.filtroButton);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.copiasTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tipoRelatorioAgrupamentoComboBox);
            this.groupBox1.Controls.Add(this.wkGrid);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(795, 285);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relatórios";
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(552, 252);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 5;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(633, 252);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 6;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(714, 252);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 7;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // filtroButton
            // 
            this.filtroButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.filtroButton, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.filtroButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.filtroButton, null);
            this.filtroButton.Location = new System.Drawing.Point(468, 197);
            this.filtroButton.Name = "filtroButton";
            this.filtroButton.Size = new System.Drawing.Size(75, 23);
            this.filtroButton.TabIndex = 2;
            this.filtroButton.Text = "Filtro...";
            this.filtroButton.UseVisualStyleBackColor = true;
            this.filtroButton.Click += new System.EventHandler(this.filtroButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(9, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cópias:";
            // 
            // copiasTextBox
            // 
            this.copiasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.copiasTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.copiasTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.copiasTextBox, "Copias");
            this.copiasTextBox.Location = new System.Drawing.Point(126, 226);
            this.copiasTextBox.Name = "copiasTextBox";
            this.copiasTextBox.Numerico = true;
            this.copiasTextBox.Size = new System.Drawing.Size(83, 20);
            this.copiasTextBox.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(9, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Relatório:";
            // 
            // tipoRelatorioAgrupamentoComboBox
            // 
            this.tipoRelatorioAgrupamentoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipoRelatorioAgrupamentoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoRelatorioAgrupamentoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoRelatorioAgrupamentoComboBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.tipoRelatorioAgrupamentoComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.tipoRelatorioAgrupamentoComboBox, "Relatorio");
            this.tipoRelatorioAgrupamentoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoRelatorioAgrupamentoComboBox.Filtro = new string[0];
            this.tipoRelatorioAgrupamentoComboBox.FormattingEnabled = true;
            this.tipoRelatorioAgrupamentoComboBox.Location = new System.Drawing.Point(126, 198);
            this.tipoRelatorioAgrupamentoComboBox.Name = "tipoRelatorioAgrupamentoComboBox";
            this.tipoRelatorioAgrupamentoComboBox.Size = new System.Drawing.Size(336, 21);
            this.tipoRelatorioAgrupamentoComboBox.TabIndex = 1;
            this.tipoRelatorioAgrupamentoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoRelatorioAgrupamentoComboBox_SelectedIndexChanged);
            // 
            // wkGrid
            // 
            this.wkGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.relatorioGridColumn,
            this.modeloGridColumn,
            this.copiasGridColumn});
            this.wkGrid.Location = new System.Drawing.Point(7, 20);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(782, 172);
            this.wkGrid.TabIndex = 0;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // relatorioGridColumn
            // 
            this.relatorioGridColumn.DefaultWidth = 300;
            this.relatorioGridColumn.MappingName = null;
            this.relatorioGridColumn.Text = "Relatório";
            // 
            // modeloGridColumn
            // 
            this.modeloGridColumn.DefaultWidth = 200;
            this.modeloGridColumn.MappingName = null;
            this.modeloGridColumn.Text = "Modelo";
            // 
            // copiasGridColumn
            // 
            this.copiasGridColumn.DefaultWidth = 50;
            this.copiasGridColumn.MappingName = "Copias";
            this.copiasGridColumn.Text = "Cópias";
            // 
            // itensEditor
            // 
            this.itensEditor.AdicionarButton = this.adicionarButton;
            this.itensEditor.AlterarButton = this.alterarButton;
            this.itensEditor.Grid = this.wkGrid;
            this.itensEditor.RemoverButton = this.removerButton;
            this.itensEditor.TipoDadoEdicao = null;
            this.itensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.itensEditor_Acao);
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.relatorioCustomValidator,
            this.filtroCustomValidator,
            this.copiasRequiredFieldValidator,
            this.copiasNumericValidator});
            // 
            // relatorioCustomValidator
            // 
            this.relatorioCustomValidator.ControlToValidate = this.tipoRelatorioAgrupamentoComboBox;
            this.relatorioCustomValidator.CustomMessage = false;
            this.relatorioCustomValidator.Enabled = true;
            this.relatorioCustomValidator.ErrorMessage = "O campo \"Relatório\" deve ser informado";
            this.relatorioCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.relatorioCustomValidator_CustomValidation);
            // 
            // filtroCustomValidator
            // 
            this.filtroCustomValidator.ControlToValidate = this.filtroButton;
            this.filtroCustomValidator.CustomMessage = false;
            this.filtroCustomValidator.Enabled = true;
            this.filtroCustomValidator.ErrorMessage = "O filtro deve ser preenchido";
            this.filtroCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.filtroCustomValidator_CustomValidation);
            // 
            // copiasRequiredFieldValidator
            // 
            this.copiasRequiredFieldValidator.ControlToValidate = this.copiasTextBox;
            this.copiasRequiredFieldValidator.CustomMessage = false;
            this.copiasRequiredFieldValidator.Enabled = true;
            this.copiasRequiredFieldValidator.ErrorMessage = "O campo \"Cópias\" deve ser informado";
            // 
            // copiasNumericValidator
            // 
            this.copiasNumericValidator.ControlToValidate = this.copiasTextBox;
            this.copiasNumericValidator.CustomMessage = false;
            this.copiasNumericValidator.Enabled = true;
            this.copiasNumericValidator.ErrorMessage = "O valor deve ser diferente de 0";
            this.copiasNumericValidator.MaxValue = "150000";
            this.copiasNumericValidator.MinValue = "1";
            this.copiasNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Integer;
            // 
            // RelatorioAgrupamentoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.groupBox1);
            this.Name = "RelatorioAgrupamentoUserControl";
            this.Size = new System.Drawing.Size(802, 292);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Signature of AlterouListaRelatorios. habilitarTipo is true when the list has become
        /// empty.
        /// </summary>
        public delegate void AlterouListaRelatoriosEvent(bool habilitarTipo);
    }
}
