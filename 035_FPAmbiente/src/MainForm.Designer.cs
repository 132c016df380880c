using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK;
using WK.Objetos;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Biz.Comparers;
using WK.Radar.eSocial;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Windows.Importacao;
using WK.Windows;
using WK.Windows.Filtro.Enums;
using TipoFiltro = WK.Windows.Filtro.Enums.TipoFiltro;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using HistoricoAmbiente = WK.Radar.Objetos.HistoricoAmbiente;

namespace FPAmbiente
{
    public class MainForm : AmbienteMainForm
    {
        private AmbienteRegistroEditor registroEditor;

        private WK.Radar.Windows.HistoricoAtivacaoExGrid ambienteGrid;
        private WK.Radar.Biz.Comparers.AmbienteComparer ambienteComparer;

        private IContainer components;
        private MainMenu mainMenu;
        private FormDataBinder formDataBinder;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoFecharEmpresaMenuItem;
        private MenuItem arquivoImportarMenuItem;
        private MenuItem menuItem7;
        private MenuItem arquivoExportarMenuItem;
        private MenuItem menuItem8;
        private MenuItem arquivoSairMenuItem;
        private MenuItem editarMenuItem;
        private MenuItem exibirMenuItem;
        private MenuItem ajudaMenuItem;
        private MenuItem editarIncluirMenuItem;
        private MenuItem editarExcluirMenuItem;
        private MenuItem editarLimparMenuItem;
        private MenuItem arquivoImpirmirMenuItem;
        private MenuItem menuItem2;
        private MenuItem exibirBarraFerramentasMenuItem;
        private MenuItem exibirBarraStatusMenuItem;
        private MenuItem exibirAtualizarMenuItem;
        private MenuItem exibirFiltroMenuItem;
        private MenuItem exibirEventoseSocialMenuItem;
        private MenuItem menuItem1;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
        private MenuItem ajudaAjudaRadarMenuItem;
        private MenuItem ajudaConteudoIndiceMenuItem;
        private MenuItem ajudaSobreMenuItem;
        private RadarToolBar radarToolBar;
        private Panel treePanel;
        private WKTreeView ambienteTreeView;
        private WKPanel wkPanel;
        private Label acaoLabel;
        private Label codigoLabel;
        private WKTextBox codigoTextBox;
        private Label codigoeSocialLabel;
        private WKTextBox codigoeSocialTextBox;
        private Label novoCodigoLabel;
        private WKTextBox novoCodigoTextBox;
        private Label historicoLabel;
        private DataTextBox historicoTextBox;
        private Label descricaoLabel;
        private Label terceiroLabel;
        private Label centroCustoLabel;
        private Label filialLabel;
        private TipoLocalAmbienteComboBox tipoLocalAmbienteComboBox;
        private Label tipoLocalLabel;
        private WKTextBox observacaoWkTextBox;
        private Button okButton;
        private Button cancelarButton;
        private WK.Radar.Windows.FilialTextBox codigoFilialTextBox;
        private WKToolTipLabel filialWkToolTipLabel;
        private WK.Radar.Windows.CentroCustoTextBox centroCustoTextBox;
        private WKToolTipLabel centroCustoWkToolTipLabel;
        private WK.Radar.Windows.TerceiroTextBox terceiroTextBox;
        private WKToolTipLabel descTerceiroLabel;
        private FormValidator formValidator;
        private RequiredFieldValidator codigoRequiredFieldValidator;
        private RequiredFieldValidator tipoLocalRequiredFieldValidator;
        private WKGridColumn codigoColumn;
        private WKGridColumn tipoLocalColumn;
        private WKGridColumn descricaoColumn;
        private CheckBox inativoCheckBox;
        private WKGridColumn inativoColumn;
        private WK.Windows.Forms.Command exportacaoCommand;
        private WK.Windows.Forms.Command importacaoCommand;
        private WKSplitter vertSplitter;
        private WKSplitter horzSplitter;
        private WKGridColumn historicoColumn;
        private RequiredFieldValidator descricaoRequiredFieldValidator;
        private CustomValidator tipoLocalCustomValidator;
        private CustomValidator filialCustomValidator;
        private CustomValidator centroCustoCustomValidator;
        private CustomValidator terceiroCustomValidator;

        private AmbienteRegistroEditor AmbienteRegistroEditor
        {
            get
            {
                return registroEditor ?? (registroEditor = new AmbienteRegistroEditor());
            }
        }

        private HistoricoAmbiente HistoricoEmEdicao
        { 
            get;
            set;
        }

        /// <summary>
        /// Comportamento padrão, apenas quando for Folha de Pagamento que irá sobrescrever.
        /// </summary>
        public override bool PodeIncluirRegistros()
        {
            return (RadarInstance.EmpresaAtual != null) && (RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.CadastroTrabalhador)));
        }

        public MainForm()
        {
            InitializeComponent();
            WKInitializeForm();
            PopulateTree();

            codigoFilialTextBox.Enabled = false;
            centroCustoTextBox.Enabled = false;
            terceiroTextBox.Enabled = false;
            terceiroTextBox.BotaoEstendido.Click += informacaoTerceiroButton_Click;
            historicoTextBox.AtivaExibicaoHistorico(historicoButton_click);
        }

        public void PopulateTree()
        {
            ambienteTreeView.BeginUpdate();
            ambienteTreeView.Nodes.Clear();
            ambienteTreeView.Nodes.Add("Locais");
            foreach (TipoLocal tipo in Enum.GetValues(typeof(TipoLocal)))
            {
                if (tipo != TipoLocal.Nenhum)
                {
                    ambienteTreeView.Nodes[0].Nodes.Add(EnumHelper.GetDescricao(tipo));
                }
            }
            ambienteTreeView.ExpandAll();
            ambienteTreeView.EndUpdate();
        }

        private void WKInitializeForm()
        {
            Editor = AmbienteRegistroEditor;
            AmbienteRegistroEditor.StatusBar = radarStatusBar;
            ambienteGrid.Editor = Editor;

            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;

            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);

            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            //Não utilizado
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.ImprimirToolBarButton.Visible = false;
            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.ExcluirToolBarButton.Visible = false;

            radarToolBar.HabilitarVisualizacaoEventoseSocial();
            radarCommandList.SetCommand(exibirEventoseSocialMenuItem, radarCommandList.VisualizarEventosCommand);

            radarCommandList.Grid = ambienteGrid;

            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            Editor.OnInclusao();
            WKGrid.GridControl.BeginUpdate();
            ambienteTreeView.SelectedNode = ambienteTreeView.Nodes[0];
            AmbienteRegistroEditor.MostraAmbientes(TipoLocal.Nenhum);
            ambienteComparer = new AmbienteComparer(e.Empresa, AmbienteComparer.CampoComparacao.Codigoeocial);
            codigoeSocialTextBox.Enabled = e.Empresa.PossuiModulo(Modulo.eSocial);
            SetDataSourceFiltro();
            ambienteGrid.Reload();
            WKGrid.GridControl.EndUpdate();
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            if (e.Registros.Count > 0)
            {
                Ambiente ambiente = e.Registros[0].Editado as Ambiente;
                filtroHelper.AtualizaRegistros(x => x.Codigo, ambiente);
                ambiente.AjustaHistoricos();
            }
            Editor.OnInclusao();
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            Ambiente ambiente = (Ambiente)e.Registros[0].Editado;
            AlteraTerceiroDescricaoLabel(ambiente);
            MostraRegistro(ambiente, ambiente.GetHistorico(MesAno.MaxValue));
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            Ambiente ambiente = (Ambiente)e.Registros[0].Editado;
            List<HistoricoAmbiente> excluidos = ambiente.Excluidos;

            if (ambiente.Historicos.Count == 0)
            {
                ambiente.HistoricoInicial = historicoTextBox.MesAno;
            }

            HistoricoAmbiente historicoAmbiente = RecuperaRegistro();
            ambiente.AdicionaHistorico(historicoAmbiente);
            ambiente.AplicaHistorico(ambiente.GetHistorico(MesAno.MaxValue));
            ambiente.Excluidos = excluidos;
        }

        private HistoricoAmbiente RecuperaRegistro()
        {
            Ambiente ambiente = Editor.Selecionados[0].Editado as Ambiente;

            HistoricoAmbiente historico = new HistoricoAmbiente(ambiente.GetHistorico(historicoTextBox.MesAno) ?? ambiente);
            HistoricoAmbiente novoHistorico = new HistoricoAmbiente(historico)
            {
                IdHistorico = HistoricoEmEdicao.IdHistorico,
                Inicio = HistoricoEmEdicao.Inicio,
                Observacao = HistoricoEmEdicao.Observacao
            };

            formDataBinder.Recupera(novoHistorico);
            novoHistorico.Endereco = ambiente.Endereco;
            novoHistorico.EnderecoExterior = ambiente.EnderecoExterior;
            novoHistorico.TipoInscricao = ambiente.TipoInscricao;
            novoHistorico.NumeroInscricao = ambiente.NumeroInscricao;
            novoHistorico.NomeTerceiro = ambiente.NomeTerceiro;

            //Quando uma inclusão, todo registro é definido como insert, mas quando só for uma alteração tem que verificar se foi realmente alterado,
            //caso contrário, o TAF dá um erro quando envia uma alteração que não contém diferença da inclusão ou da alteração anterior.
            if (novoHistorico.OperacaoeSocial == TipoOperacaoEvento.Inclusao)
            {
                if ((HistoricoAmbienteModificadoeSocial(novoHistorico, historico)) || (ambiente.Historicos.Count == 0))
                    novoHistorico.OperacaoeSocial = TipoOperacaoEvento.Alteracao;
            }

            if (!ambiente.Historicos.Any())
            {
                novoHistorico.Inicio = historicoTextBox.MesAno;
            }

            return novoHistorico;
        }

        private bool HistoricoAmbienteModificadoeSocial(HistoricoAmbiente historico1, HistoricoAmbiente historico2)
        {
            return !ambienteComparer.eSocialEquals(historico1, historico2);
        }
        
        public void MostraRegistro(Ambiente ambiente, HistoricoAmbiente historico)
        {
            HistoricoEmEdicao = historico;
            historicoTextBox.MesAno = historico.Inicio;
            historicoTextBox.ReadOnly = ambiente.Historicos.Count > 0; 

            formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
            formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");
            formDataBinder.Mostra(historico);

            codigoTextBox.Enabled = Editor.EmInclusao;
            novoCodigoTextBox.Enabled = !Editor.EmInclusao;

            if (Editor.EmInclusao)
            {
                WKGrid.Selections.Clear();
                codigoTextBox.Text = AmbienteRegistroEditor.AmbienteBiz.PegaProximoCodigo().ToString(CultureInfo.CurrentCulture);
                novoCodigoTextBox.Text = codigoTextBox.Text;
                SetFocusInPrimeiroControle();

                codigoeSocialTextBox.Text = "";
            }
            else
            {
                if (codigoeSocialTextBox.Enabled)
                    codigoeSocialTextBox.Text = ((Ambiente)historico).CodigoeSocial();
            }
        }

        private void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void codigoTextBox_Leave(object sender, EventArgs e)
        {
            if (!RadarInstance.TemEmpresaAberta || Editor.EstaMostrandoRegistro) return;

            novoCodigoTextBox.Text = codigoTextBox.Text;
            ushort codigo = Conversao.ParaUshort(codigoTextBox.Text);
            if (codigo > 0)
            {
                Ambiente ambiente = AmbienteRegistroEditor.AmbienteBiz.Existe(codigo);
                if (ambiente != null)
                {
                    foreach (TreeNode tn in ambienteTreeView.Nodes[0].Nodes)
                    {
                        if (tn.Text == EnumHelper.GetDescricao(ambiente.TipoLocal))
                        {
                            ambienteTreeView.SelectedNode = tn;
                            break;
                        }
                    }

                    Editor.EditaRegistros(ambiente);
                }
            }
        }

        private void ambienteTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TipoLocal tipo = EnumHelper.GetValor<TipoLocal>(e.Node.Text);

            WKGrid.GridControl.BeginUpdate();
            AmbienteRegistroEditor.MostraAmbientes(tipo);
            SetDataSourceFiltro();
            ambienteGrid.Reload();
            WKGrid.GridControl.EndUpdate();
        }

        /// <summary>
        /// Adiciona os campos para o Filtro 
        /// </summary>
        public override void AdicionaCamposFiltro()
        {
            filtroHelper.AdicionaCampo(x => x.Codigo)
                .ComDescricao("Código: ")
                .ParaFiltragem(TipoFiltro.Intervalo)
                .ComControl("amb_cod").NumericTextBox<ushort>();

            filtroHelper.AdicionaCampo(x => x.TipoLocal)
                .ComDescricao("Local: ")
                .ComControl("amb_tipLoc")
                .CheckableTextBox<TipoLocal>(1);

            filtroHelper.AdicionaCampo(x => x.IdFilial)
                .ComDescricao("Filial: ")
                .ComControl("amb_fil")
                .F4TextBoxSelecaoMultipla<Filial, FilialTextBoxSelecaoMultipla>(x => x.Id);

            filtroHelper.AdicionaCampo(x => x.IdCentroCusto)
                .ComDescricao("Centro de Custo: ")
                .ComControl("amb_cc")
                .F4TextBoxSelecaoMultipla<CentroCusto, CentroCustoTextBoxSelecaoMultipla>(x => x.Id);

            filtroHelper.AdicionaCampo(x => x.IdTerceiro)
                .ComDescricao("Terceiro: ")
                .ComControl("amb_terc")
                .F4TextBoxSelecaoMultipla<TerceiroBase, TerceiroTextBoxSelecaoMultipla>(x => x.Id, new TerceiroFiltro());

            filtroHelper.AdicionaCampo(x => x.Descricao)
                .ParaFiltragem(TipoFiltro.IntervaloFormatado)
                .ComDescricao("Descrição: ")
                .ComControl("amb_desc")
                .WKTextBox();

            filtroHelper.AdicionaCampo(x => !x.Inativo)
            .ComControl("somente_ativos")
            .CheckBox("Somente Ativos");
        }
      
        public override WKGrid WKGrid
        {
            get
            {
                return ambienteGrid;
            }
        }

        private void ambienteGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            Ambiente ambiente = e.DataSource as Ambiente;
            if (ambiente == null)
                return;

            if (e.Column == inativoColumn)
            {
                e.Style.Text = (ambiente.Inativo ? "Sim" : "Não");
                return;
            }

            if (e.Column == historicoColumn)
            {
                e.Style.Text = ambiente.UltimoHistorico != MesAno.MinValue ? ambiente.UltimoHistorico.ToString() : "-";
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (formValidator.IsValid && VerificaHistoricoAmbiente())
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (Editor.EmInclusao)
                    {
                        formDataBinder.SetBindProperty(novoCodigoTextBox, string.Empty);
                    }
                    else
                    {
                        formDataBinder.SetBindProperty(codigoTextBox, string.Empty);
                    }

                    Editor.Recupera();
                    Editor.Grava();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private bool VerificaHistoricoAmbiente()
        {
            Ambiente ambienteInicial = (Ambiente)Editor.Selecionados[0].Inicial;
            Ambiente ambienteEditado = (Ambiente)Editor.Selecionados[0].Editado;

            if (ambienteEditado.Historicos.Count == 0)
            {
                return true;
            }

            if (ambienteInicial.UltimoHistorico == historicoTextBox.MesAno)
            {
                if (HistoricoAmbienteModificado(ambienteEditado))
                {
                    DialogResult selecao = MessageBox("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?",
                        FindForm().Text,
                        MessageBoxIcon.Question,
                        MessageBoxButtons.YesNoCancel);
                    if (selecao == DialogResult.Cancel)
                    {
                        return false;
                    }

                    if (selecao == DialogResult.No)
                    {
                        using (var form = new ListaHistoricoAmbienteForm(ModoListaHistorico.IncluirAlterar, ambienteEditado, new LimitesCalculos()))
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                historicoTextBox.MesAno = form.Selecionado.Inicio;
                                HistoricoEmEdicao = form.Selecionado;

                                //O histórico gravado não é levado, então é preciso recuperalo novamente.
                                ambienteEditado.AdicionaHistorico(RecuperaRegistro());
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        private bool HistoricoAmbienteModificado(Ambiente ambiente)
        {
            HistoricoAmbiente historicoAtual = ambiente.GetHistorico(historicoTextBox.MesAno);
            HistoricoAmbiente historicoEditado = RecuperaRegistro();

            return HistoricoAmbienteModificado(historicoAtual, historicoEditado);
        }

        private bool HistoricoAmbienteModificado(HistoricoAmbiente historico1, HistoricoAmbiente historico2)
        {
            return !ambienteComparer.Equals(historico1, historico2);
        }

        private void tipoLocalAmbienteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            HabilitaCamposComF4(tipoLocalAmbienteComboBox.TipoSelecionado);
        }

        private void HabilitaCamposComF4(TipoLocal tipo)
        {
            switch (tipo)
            {
                case TipoLocal.Estabelecimento:
                    HabilitaF4Filial();
                    LimpaInformacaoTerceiro();
                    break;
                case TipoLocal.Obra:
                    HabilitaF4CenCustoObra();
                    LimpaInformacaoTerceiro();
                    centroCustoTextBox.LimpaTiposCentrosCustos();
                    ListaCentroCustoObraConstrucao();
                    break;
                case TipoLocal.Tomador:
                    HabilitaF4CenCustoTomador();
                    LimpaInformacaoTerceiro();
                    centroCustoTextBox.LimpaTiposCentrosCustos();
                    ListaCentroCustoTomadorServico();
                    break;
                case TipoLocal.Terceiro:
                    HabilitaF4Terceiro();
                    break;
            }
        }

        private void HabilitaF4Filial()
        {
            codigoFilialTextBox.Enabled = true;
            centroCustoTextBox.Enabled = false;
            centroCustoTextBox.Text = string.Empty;
            terceiroTextBox.Enabled = false;
            terceiroTextBox.Text = string.Empty;
            terceiroTextBox.BotaoEstendido.Enabled = false;
        }

        private void HabilitaF4CenCustoObra()
        {
            centroCustoTextBox.Enabled = true;
            centroCustoTextBox.Text = string.Empty;

            codigoFilialTextBox.Enabled = false;
            codigoFilialTextBox.Text = string.Empty;
            terceiroTextBox.Enabled = false;
            terceiroTextBox.Text = string.Empty;
            terceiroTextBox.BotaoEstendido.Enabled = false;
        }

        private void HabilitaF4CenCustoTomador()
        {
            centroCustoTextBox.Enabled = true;
            centroCustoTextBox.Text = string.Empty;

            codigoFilialTextBox.Enabled = false;
            codigoFilialTextBox.Text = string.Empty;
            terceiroTextBox.Enabled = false;
            terceiroTextBox.Text = string.Empty;
            terceiroTextBox.BotaoEstendido.Enabled = false;
        }

        private void HabilitaF4Terceiro()
        {
            terceiroTextBox.Enabled = true;
            terceiroTextBox.BotaoEstendido.Enabled = true;

            codigoFilialTextBox.Enabled = false;
            codigoFilialTextBox.Text = string.Empty;

            centroCustoTextBox.Enabled = false;
            centroCustoTextBox.Text = string.Empty;
        }

        private void LimpaInformacaoTerceiro()
        {
            if (Editor.EstaMostrandoRegistro)
            {
                return;
            }

            Ambiente registroEditado = Editor.Selecionados[0].Editado as Ambiente;
            if (tipoLocalAmbienteComboBox.TipoSelecionado != TipoLocal.Terceiro)
            {
                registroEditado.Endereco = null;
                registroEditado.EnderecoExterior = null;
                registroEditado.TipoInscricao = 0;
                registroEditado.NumeroInscricao = string.Empty;
                registroEditado.NomeTerceiro = string.Empty;
            }
        }

        private void ListaCentroCustoTomadorServico()
        {
            centroCustoTextBox.LimpaTiposCentrosCustos();
            centroCustoTextBox.AdicionaTipoCentroCusto(TipoTerceiro.TomadorServico);
        }

        private void ListaCentroCustoObraConstrucao()
        {
            centroCustoTextBox.LimpaTiposCentrosCustos();
            centroCustoTextBox.AdicionaTipoCentroCusto(TipoTerceiro.ObraConstrucaoCivil);
        }

        private void informacaoTerceiroButton_Click(object sender, EventArgs e)
        {
            using (InformacaoTerceiroForm form = new InformacaoTerceiroForm())
            {
                Ambiente ambienteRegistroEditado = Editor.Selecionados[0].Editado as Ambiente;
                if (ambienteRegistroEditado == null)
                {
                    return;
                }

                ambienteRegistroEditado.Endereco = NovoSeNulo(ambienteRegistroEditado.Endereco);
                ambienteRegistroEditado.EnderecoExterior = NovoSeNulo(ambienteRegistroEditado.EnderecoExterior);
                form.TipoInscricao = ambienteRegistroEditado.TipoInscricao;
                form.NumeroInscricao = ambienteRegistroEditado.NumeroInscricao;
                form.CEP = ambienteRegistroEditado.Endereco.CEP;
                form.TipoLogradouro = ambienteRegistroEditado.Endereco.TipoLogradouro;
                form.Logradouro = ambienteRegistroEditado.Endereco.Logradouro;
                form.Numero = ambienteRegistroEditado.Endereco.Numero;
                form.Complemento = ambienteRegistroEditado.Endereco.Complemento;
                form.Bairro = ambienteRegistroEditado.Endereco.Bairro;
                form.IdMunicipio = ambienteRegistroEditado.Endereco.IdCidade;
                form.TipoLogradouroExt = ambienteRegistroEditado.EnderecoExterior.TipoLogradouro;
                form.EnderecoExt = ambienteRegistroEditado.EnderecoExterior.Endereco;
                form.NumeroExt = ambienteRegistroEditado.EnderecoExterior.Numero;
                form.ComplementoExt = ambienteRegistroEditado.EnderecoExterior.Complemento;
                form.BairroExt = ambienteRegistroEditado.EnderecoExterior.Bairro;
                form.CodigoPostalExt = ambienteRegistroEditado.EnderecoExterior.CEP;
                form.IdPais = ambienteRegistroEditado.EnderecoExterior.IdPais;
                form.Nome = ambienteRegistroEditado.NomeTerceiro;
                terceiroTextBox.ObjetosSelecionados?.Clear();

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ambienteRegistroEditado.TipoInscricao = form.TipoInscricao;
                    ambienteRegistroEditado.NumeroInscricao = form.NumeroInscricao;
                    ambienteRegistroEditado.Endereco.CEP = form.CEP;
                    ambienteRegistroEditado.Endereco.TipoLogradouro = form.TipoLogradouro;
                    ambienteRegistroEditado.Endereco.Logradouro = form.Logradouro;
                    ambienteRegistroEditado.Endereco.Numero = form.Numero;
                    ambienteRegistroEditado.Endereco.Complemento = form.Complemento;
                    ambienteRegistroEditado.Endereco.Bairro = form.Bairro;
                    ambienteRegistroEditado.Endereco.IdCidade = form.IdMunicipio;
                    ambienteRegistroEditado.EnderecoExterior.TipoLogradouro = form.TipoLogradouroExt;
                    ambienteRegistroEditado.EnderecoExterior.Endereco = form.EnderecoExt;
                    ambienteRegistroEditado.EnderecoExterior.Numero = form.NumeroExt;
                    ambienteRegistroEditado.EnderecoExterior.Complemento = form.ComplementoExt;
                    ambienteRegistroEditado.EnderecoExterior.Bairro = form.BairroExt;
                    ambienteRegistroEditado.EnderecoExterior.CEP = form.CodigoPostalExt;
                    ambienteRegistroEditado.EnderecoExterior.IdPais = form.IdPais;
                    ambienteRegistroEditado.NomeTerceiro = form.Nome;
                    AlteraTerceiroDescricaoLabel(ambienteRegistroEditado);
                }
            }
        }

        private static T NovoSeNulo<T>(T valor) where T : class, new()
        {
            return valor ?? new T();
        }

        private void historicoButton_click(object sender, EventArgs e)
        {
            if (Editor.EmInclusao)
            {
                return;
            }

            Ambiente ambienteRegistroEditador = (Ambiente)Editor.Selecionados[0].Editado;
            if (ambienteRegistroEditador.Historicos.Any())
            {
                HistoricoAmbiente atual = ambienteRegistroEditador.GetHistorico(historicoTextBox.MesAno);
                HistoricoAmbiente recuperado  = RecuperaRegistro();
                if (HistoricoAmbienteModificado(atual, recuperado))
                {
                    DialogResult selecao = MessageBox("Deseja desfazer as alterações efetuadas no histórico selecionado?",
                        FindForm().Text,
                        MessageBoxIcon.Question,
                        MessageBoxButtons.YesNoCancel);

                    switch (selecao)
                    {
                        case DialogResult.Yes:
                            MostraRegistro(ambienteRegistroEditador, atual);
                            break;
                        case DialogResult.Cancel:
                            return;
                    }

                    if (selecao == DialogResult.No)
                    {
                        // Atualiza registro editado com e atual antes da alteração.
                        ambienteRegistroEditador.AdicionaHistorico(recuperado);
                    }
                }
            }

            using (var form = new ListaHistoricoAmbienteForm(ModoListaHistorico.Todos, ambienteRegistroEditador, new LimitesCalculos()))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ambienteRegistroEditador.LimpaHistoricos();

                    foreach (HistoricoAmbiente h in form.GetHistoricos())
                    {
                        ambienteRegistroEditador.AdicionaHistorico(h);
                    }

                    if (form.Selecionado != null)
                    {
                        MostraRegistro(ambienteRegistroEditador, form.Selecionado);
                    }
                    else
                    {
                        MostraRegistro(ambienteRegistroEditador, ambienteRegistroEditador.GetHistorico(MesAno.MaxValue));
                    }

                    if (ambienteRegistroEditador.Historicos.Count == 0)
                    {
                        ambienteRegistroEditador.HistoricoInicial = historicoTextBox.MesAno;
                    }
                }
            }
        }

        private void terceiroTextBox_RegistroChanged(object sender, EventArgs e)
        {
            terceiroTextBox.BotaoEstendido.Enabled = terceiroTextBox.IdTerceiro == 0;
            Ambiente registroEditado = Editor.Selecionados[0].Editado as Ambiente;
            if (registroEditado == null)
            {
                return;
            }

            if (terceiroTextBox.IdTerceiro != 0)
            {
                registroEditado.TipoInscricao = 0;
                registroEditado.NumeroInscricao = string.Empty;
                registroEditado.Endereco = null;
                registroEditado.EnderecoExterior = null;
                registroEditado.NomeTerceiro = string.Empty;
            }

            AlteraTerceiroDescricaoLabel(registroEditado);
        }

        private void AlteraTerceiroDescricaoLabel(Ambiente ambiente)
        {
            if (terceiroTextBox.IdTerceiro != 0)
            {
                terceiroTextBox.DescricaoLabel = descTerceiroLabel;
            }
            else
            {
                terceiroTextBox.DescricaoLabel = null;
                if (ambiente.NomeTerceiro != string.Empty)
                {
                    descTerceiroLabel.Text = ambiente.NomeTerceiro;
                }
                else
                {
                    descTerceiroLabel.Text = string.Empty;
                }
            }

            terceiroTextBox.UpdateLabelText();
        }

        private void exportacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (RadarExportacaoForm form = new RadarExportacaoForm())
            {
                form.Funcao = "AmbienteExp";
                form.Modulo = Modulo.FolhaPagamento;
                form.ExportacaoType = typeof(ExportacaoAmbiente);
                form.Controle = this;
                form.Text = "Exportação de ambientes";

                form.ShowDialog(FindForm());
            }
        }

        private void importacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (RadarImportacaoForm form = new RadarImportacaoForm())
            {
                form.Funcao = "AmbienteImp";
                form.Modulo = Modulo.FolhaPagamento;
                form.ImportacaoType = typeof(ImportacaoAmbiente);
                form.Controle = this;
                form.Text = "Importação de ambientes";

                form.ShowDialog(FindForm());
                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        private void tipoLocalCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = tipoLocalAmbienteComboBox.TipoSelecionado != TipoLocal.Nenhum;
        }

        private void filialCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            if (tipoLocalAmbienteComboBox.TipoSelecionado == TipoLocal.Estabelecimento)
            {
                e.IsValid = codigoFilialTextBox.Text != string.Empty;
            }
        }

        private void centroCustoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            if (tipoLocalAmbienteComboBox.TipoSelecionado == TipoLocal.Obra
                || tipoLocalAmbienteComboBox.TipoSelecionado == TipoLocal.Tomador)
            {
                e.IsValid = centroCustoTextBox.Text != string.Empty;
            }
        }

        private void terceiroCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            Ambiente registroEditado = Editor.Selecionados[0].Editado as Ambiente;
            if (tipoLocalAmbienteComboBox.TipoSelecionado == TipoLocal.Terceiro)
            {
                if (terceiroTextBox.Text != string.Empty || registroEditado.NomeTerceiro != string.Empty)
                {
                    e.IsValid = true;
                }
                else
                {
                    e.IsValid = false;
                }
            }
        }

        public override void VisualizaEventoseSocial()
        {
            Ambiente ambiente = Editor.Selecionados[0].Editado as Ambiente;
            if (ambiente?.Id > 0)
            {
                using (EventoseSocialForm formEventos = new EventoseSocialForm($"{ambiente.Codigo} - {ambiente.Descricao}"))
                {
                    formEventos.MostrarEventos(Ambiente.GetCodigoeSocial(ambiente.Id));
                    formEventos.ShowDialog();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.arquivoImportarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoExportarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.arquivoImpirmirMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.ambienteTreeView = new WK.Windows.Forms.WKTreeView();
            this.ambienteGrid = new WK.Radar.Windows.HistoricoAtivacaoExGrid();
            this.codigoColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoLocalColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoColumn = new WK.Windows.Forms.WKGridColumn();
            this.inativoColumn = new WK.Windows.Forms.WKGridColumn();
            this.historicoColumn = new WK.Windows.Forms.WKGridColumn();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.codigoeSocialLabel = new System.Windows.Forms.Label();
            this.codigoeSocialTextBox = new WK.Windows.Forms.WKTextBox();
            this.novoCodigoLabel = new System.Windows.Forms.Label();
            this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.historicoLabel = new System.Windows.Forms.Label();
            this.historicoTextBox = new WK.Windows.Forms.DataTextBox();
            this.tipoLocalLabel = new System.Windows.Forms.Label();
            this.tipoLocalAmbienteComboBox = new WK.Radar.Folha.Windows.TipoLocalAmbienteComboBox();
            this.filialLabel = new System.Windows.Forms.Label();
            this.centroCustoLabel = new System.Windows.Forms.Label();
            this.terceiroLabel = new System.Windows.Forms.Label();
            this.descricaoLabel = new System.Windows.Forms.Label();
            this.observacaoWkTextBox = new WK.Windows.Forms.WKTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.codigoFilialTextBox = new WK.Radar.Windows.FilialTextBox();
            this.filialWkToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.centroCustoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.centroCustoWkToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.terceiroTextBox = new WK.Radar.Windows.TerceiroTextBox();
            this.descTerceiroLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.inativoCheckBox = new System.Windows.Forms.CheckBox();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.treePanel = new System.Windows.Forms.Panel();
            this.wkPanel = new WK.Windows.Forms.WKPanel();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoLocalRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoLocalCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.filialCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.centroCustoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.terceiroCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ambienteGrid)).BeginInit();
            this.treePanel.SuspendLayout();
            this.wkPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem7,
            this.arquivoImportarMenuItem,
            this.arquivoExportarMenuItem,
            this.menuItem8,
            this.arquivoImpirmirMenuItem,
            this.menuItem2,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // menuItem7
            // 
            this.radarCommandList.SetCommand(this.menuItem7, null);
            this.menuItem7.Index = 2;
            this.menuItem7.Text = "-";
            // 
            // arquivoImportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImportarMenuItem, this.importacaoCommand);
            this.arquivoImportarMenuItem.Index = 3;
            this.arquivoImportarMenuItem.Text = "&Importar...";
            // 
            // arquivoExportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoExportarMenuItem, this.exportacaoCommand);
            this.arquivoExportarMenuItem.Index = 4;
            this.arquivoExportarMenuItem.Text = "&Exportar...";
            // 
            // menuItem8
            // 
            this.radarCommandList.SetCommand(this.menuItem8, null);
            this.menuItem8.Index = 5;
            this.menuItem8.Text = "-";
            // 
            // arquivoImpirmirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImpirmirMenuItem, null);
            this.arquivoImpirmirMenuItem.Index = 6;
            this.arquivoImpirmirMenuItem.Text = "I&mprimir...";
            // 
            // menuItem2
            // 
            this.radarCommandList.SetCommand(this.menuItem2, null);
            this.menuItem2.Index = 7;
            this.menuItem2.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 8;
            this.arquivoSairMenuItem.Text = "&Sair";
            this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
            // 
            // editarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarIncluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarExcluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
            this.editarExcluirMenuItem.Visible = false;
            // 
            // editarLimparMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 2;
            this.editarLimparMenuItem.Text = "&Limpar";
            // 
            // exibirMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.menuItem1,
            this.exibirAtualizarMenuItem,
            this.menuItem3,
            this.exibirFiltroMenuItem,
            this.menuItem4,
            this.exibirEventoseSocialMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 0;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 1;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // menuItem3
            // 
            this.radarCommandList.SetCommand(this.menuItem3, null);
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // exibirFiltroMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Index = 5;
            this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.exibirFiltroMenuItem.Text = "F&iltro...";
            // 
            // menuItem4
            // 
            this.radarCommandList.SetCommand(this.menuItem4, null);
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "-";
            // 
            // exibirEventoseSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, null);

            this.exibirEventoseSocialMenuItem.Index = 7;
            this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            // 
            // ajudaAjudaRadarMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            // 
            // ajudaConteudoIndiceMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 2;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // formDataBinder
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            // 
            // radarStatusBar
            // 
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 462);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(858, 22);
            this.radarStatusBar.TabIndex = 1;
            this.radarStatusBar.Text = "radarStatusBar1";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(858, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.exportacaoCommand,
            this.importacaoCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // importacaoCommand
            // 
            this.importacaoCommand.Description = "Importação de ambientes";
            this.importacaoCommand.ToolTipText = "Importação de ambientes";
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
            // 
            // exportacaoCommand
            // 
            this.exportacaoCommand.Description = "Exportar ambientes";
            this.exportacaoCommand.ToolTipText = "Exportar ambientes";
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
            // 
            // ambienteTreeView
            // 
            this.formDataBinder.SetBindActions(this.ambienteTreeView, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.ambienteTreeView, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.ambienteTreeView, null);
            this.radarCommandList.SetCommand(this.ambienteTreeView, null);
            this.ambienteTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ambienteTreeView.HideSelection = false;
            this.ambienteTreeView.Location = new System.Drawing.Point(0, 0);
            this.ambienteTreeView.Name = "ambienteTreeView";
            this.ambienteTreeView.Size = new System.Drawing.Size(126, 431);
            this.ambienteTreeView.TabIndex = 1;
            this.ambienteTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ambienteTreeView_AfterSelect);
            // 
            // ambienteGrid
            // 
            this.formDataBinder.SetBindActions(this.ambienteGrid, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.ambienteGrid, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.ambienteGrid, null);
            this.ambienteGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoColumn,
            this.tipoLocalColumn,
            this.descricaoColumn,
            this.inativoColumn,
            this.historicoColumn});
            this.radarCommandList.SetCommand(this.ambienteGrid, null);
            this.ambienteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ambienteGrid.Location = new System.Drawing.Point(133, 27);
            this.ambienteGrid.Name = "ambienteGrid";
            this.ambienteGrid.Size = new System.Drawing.Size(725, 140);
            this.ambienteGrid.TabIndex = 2;
            this.ambienteGrid.TabStop = false;
            this.ambienteGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.ambienteGrid_LoadCellStyle);
            // 
            // codigoColumn
            // 
            this.codigoColumn.DefaultWidth = 80;
            this.codigoColumn.MappingName = "Codigo";
            this.codigoColumn.Text = "Codigo";
            // 
            // tipoLocalColumn
            // 
            this.tipoLocalColumn.DefaultWidth = 360;
            this.tipoLocalColumn.MappingName = "TipoLocal";
            this.tipoLocalColumn.Text = "Local";
            // 
            // descricaoColumn
            // 
            this.descricaoColumn.DefaultWidth = 400;
            this.descricaoColumn.MappingName = "Descricao";
            this.descricaoColumn.Text = "Descrição";
            // 
            // inativoColumn
            // 
            this.inativoColumn.DefaultWidth = 80;
            this.inativoColumn.MappingName = null;
            this.inativoColumn.Text = "Inativo";
            // 
            // historicoColumn
            // 
            this.historicoColumn.DefaultWidth = 80;
            this.historicoColumn.MappingName = null;
            this.historicoColumn.Text = "Histórico";
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(4, 10);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 1;
            this.acaoLabel.Text = "Inclusão";
            // 
            // codigoLabel
            // 
            this.codigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.codigoLabel, null);
            this.radarCommandList.SetCommand(this.codigoLabel, null);
            this.codigoLabel.Location = new System.Drawing.Point(4, 36);
            this.codigoLabel.Name = "codigoLabel";
            this.codigoLabel.Size = new System.Drawing.Size(43, 13);
            this.codigoLabel.TabIndex = 4;
            this.codigoLabel.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(107, 30);
            this.codigoTextBox.MaxLength = 20;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(136, 20);
            this.codigoTextBox.TabIndex = 5;
            this.codigoTextBox.Leave += new System.EventHandler(this.codigoTextBox_Leave);
            // 
            // codigoeSocialLabel
            // 
            this.codigoeSocialLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.codigoeSocialLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.codigoeSocialLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.codigoeSocialLabel, null);
            this.radarCommandList.SetCommand(this.codigoeSocialLabel, null);
            this.codigoeSocialLabel.Location = new System.Drawing.Point(4, 62);
            this.codigoeSocialLabel.Name = "codigoeSocialLabel";
            this.codigoeSocialLabel.Size = new System.Drawing.Size(81, 13);
            this.codigoeSocialLabel.TabIndex = 10;
            this.codigoeSocialLabel.Text = "Código eSocial:";
            // 
            // codigoeSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoeSocialTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.codigoeSocialTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.codigoeSocialTextBox, "");
            this.radarCommandList.SetCommand(this.codigoeSocialTextBox, null);
            this.codigoeSocialTextBox.Location = new System.Drawing.Point(107, 56);
            this.codigoeSocialTextBox.Name = "codigoeSocialTextBox";
            this.codigoeSocialTextBox.ReadOnly = true;
            this.codigoeSocialTextBox.Size = new System.Drawing.Size(136, 20);
            this.codigoeSocialTextBox.TabIndex = 15;
            // 
            // novoCodigoLabel
            // 
            this.novoCodigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.novoCodigoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.novoCodigoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.novoCodigoLabel, null);
            this.radarCommandList.SetCommand(this.novoCodigoLabel, null);
            this.novoCodigoLabel.Location = new System.Drawing.Point(304, 36);
            this.novoCodigoLabel.Name = "novoCodigoLabel";
            this.novoCodigoLabel.Size = new System.Drawing.Size(72, 13);
            this.novoCodigoLabel.TabIndex = 12;
            this.novoCodigoLabel.Text = "Novo Código:";
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(399, 29);
            this.novoCodigoTextBox.MaxLength = 20;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(136, 20);
            this.novoCodigoTextBox.TabIndex = 11;
            // 
            // historicoLabel
            // 
            this.historicoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.historicoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.historicoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.historicoLabel, null);
            this.radarCommandList.SetCommand(this.historicoLabel, null);
            this.historicoLabel.Location = new System.Drawing.Point(582, 32);
            this.historicoLabel.Name = "historicoLabel";
            this.historicoLabel.Size = new System.Drawing.Size(37, 13);
            this.historicoLabel.TabIndex = 14;
            this.historicoLabel.Text = "Início:";
            // 
            // historicoTextBox
            // 
            this.formDataBinder.SetBindActions(this.historicoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.historicoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.historicoTextBox, null);
            this.radarCommandList.SetCommand(this.historicoTextBox, null);
            this.historicoTextBox.Location = new System.Drawing.Point(639, 29);
            this.historicoTextBox.Name = "historicoTextBox";
            this.historicoTextBox.Size = new System.Drawing.Size(70, 20);
            this.historicoTextBox.TabIndex = 13;
            this.historicoTextBox.Text = "00/0000";
            this.historicoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // tipoLocalLabel
            // 
            this.tipoLocalLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tipoLocalLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.tipoLocalLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoLocalLabel, null);
            this.radarCommandList.SetCommand(this.tipoLocalLabel, null);
            this.tipoLocalLabel.Location = new System.Drawing.Point(4, 88);
            this.tipoLocalLabel.Name = "tipoLocalLabel";
            this.tipoLocalLabel.Size = new System.Drawing.Size(36, 13);
            this.tipoLocalLabel.TabIndex = 16;
            this.tipoLocalLabel.Text = "Local:";
            // 
            // tipoLocalAmbienteComboBox
            // 
            this.tipoLocalAmbienteComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoLocalAmbienteComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoLocalAmbienteComboBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.tipoLocalAmbienteComboBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoLocalAmbienteComboBox, "TipoLocal");
            this.radarCommandList.SetCommand(this.tipoLocalAmbienteComboBox, null);

            this.tipoLocalAmbienteComboBox.Filtro = new string[0];
            this.tipoLocalAmbienteComboBox.FormattingEnabled = true;
            this.tipoLocalAmbienteComboBox.Location = new System.Drawing.Point(107, 82);
            this.tipoLocalAmbienteComboBox.Name = "tipoLocalAmbienteComboBox";
            this.tipoLocalAmbienteComboBox.Size = new System.Drawing.Size(403, 21);
            this.tipoLocalAmbienteComboBox.TabIndex = 17;
            this.tipoLocalAmbienteComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoLocalAmbienteComboBox_SelectedIndexChanged);
            // 
            // filialLabel
            // 
            this.filialLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.filialLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.filialLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.filialLabel, null);
            this.radarCommandList.SetCommand(this.filialLabel, null);
            this.filialLabel.Location = new System.Drawing.Point(4, 114);
            this.filialLabel.Name = "filialLabel";
            this.filialLabel.Size = new System.Drawing.Size(30, 13);
            this.filialLabel.TabIndex = 18;
            this.filialLabel.Text = "Filial:";
            // 
            // centroCustoLabel
            // 
            this.centroCustoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.centroCustoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.centroCustoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.centroCustoLabel, null);
            this.radarCommandList.SetCommand(this.centroCustoLabel, null);
            this.centroCustoLabel.Location = new System.Drawing.Point(4, 140);
            this.centroCustoLabel.Name = "centroCustoLabel";
            this.centroCustoLabel.Size = new System.Drawing.Size(86, 13);
            this.centroCustoLabel.TabIndex = 19;
            this.centroCustoLabel.Text = "Centro de Custo:";
            // 
            // terceiroLabel
            // 
            this.terceiroLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.terceiroLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.terceiroLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.terceiroLabel, null);
            this.radarCommandList.SetCommand(this.terceiroLabel, null);
            this.terceiroLabel.Location = new System.Drawing.Point(4, 166);
            this.terceiroLabel.Name = "terceiroLabel";
            this.terceiroLabel.Size = new System.Drawing.Size(49, 13);
            this.terceiroLabel.TabIndex = 20;
            this.terceiroLabel.Text = "Terceiro:";
            // 
            // descricaoLabel
            // 
            this.descricaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.descricaoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.descricaoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoLabel, null);
            this.radarCommandList.SetCommand(this.descricaoLabel, null);
            this.descricaoLabel.Location = new System.Drawing.Point(4, 192);
            this.descricaoLabel.Name = "descricaoLabel";
            this.descricaoLabel.Size = new System.Drawing.Size(58, 13);
            this.descricaoLabel.TabIndex = 21;
            this.descricaoLabel.Text = "Descrição:";
            // 
            // observacaoWkTextBox
            // 
            this.formDataBinder.SetBindActions(this.observacaoWkTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.observacaoWkTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.observacaoWkTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.observacaoWkTextBox, null);
            this.observacaoWkTextBox.Location = new System.Drawing.Point(107, 186);
            this.observacaoWkTextBox.MaxLength = 8000;
            this.observacaoWkTextBox.Name = "observacaoWkTextBox";
            this.observacaoWkTextBox.Size = new System.Drawing.Size(602, 20);
            this.observacaoWkTextBox.TabIndex = 31;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(562, 265);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 33;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(643, 265);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 34;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // codigoFilialTextBox
            // 
            this.codigoFilialTextBox.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this.codigoFilialTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.codigoFilialTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.codigoFilialTextBox, "IdFilial");
            this.radarCommandList.SetCommand(this.codigoFilialTextBox, null);
            this.codigoFilialTextBox.DescricaoLabel = this.filialWkToolTipLabel;
            this.codigoFilialTextBox.GeneroMasculino = true;
            this.codigoFilialTextBox.Location = new System.Drawing.Point(107, 108);
            this.codigoFilialTextBox.Name = "codigoFilialTextBox";
            this.codigoFilialTextBox.Numerico = true;
            this.codigoFilialTextBox.Size = new System.Drawing.Size(83, 20);
            this.codigoFilialTextBox.SomenteMatriz = false;
            this.codigoFilialTextBox.TabIndex = 25;
            // 
            // filialWkToolTipLabel
            // 
            this.filialWkToolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.filialWkToolTipLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.filialWkToolTipLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.filialWkToolTipLabel, null);
            this.radarCommandList.SetCommand(this.filialWkToolTipLabel, null);
            this.filialWkToolTipLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.filialWkToolTipLabel.Location = new System.Drawing.Point(196, 114);
            this.filialWkToolTipLabel.Name = "filialWkToolTipLabel";
            this.filialWkToolTipLabel.Size = new System.Drawing.Size(513, 13);
            this.filialWkToolTipLabel.TabIndex = 26;
            this.filialWkToolTipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // centroCustoTextBox
            // 
            this.formDataBinder.SetBindActions(this.centroCustoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.centroCustoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.centroCustoTextBox, "IdCentroCusto");
            this.radarCommandList.SetCommand(this.centroCustoTextBox, null);
            this.centroCustoTextBox.DescricaoLabel = this.centroCustoWkToolTipLabel;
            this.centroCustoTextBox.GeneroMasculino = true;
            this.centroCustoTextBox.Location = new System.Drawing.Point(107, 134);
            this.centroCustoTextBox.Name = "centroCustoTextBox";
            this.centroCustoTextBox.Size = new System.Drawing.Size(83, 20);
            this.centroCustoTextBox.TabIndex = 27;
            // 
            // centroCustoWkToolTipLabel
            // 
            this.centroCustoWkToolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.centroCustoWkToolTipLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.centroCustoWkToolTipLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.centroCustoWkToolTipLabel, null);
            this.radarCommandList.SetCommand(this.centroCustoWkToolTipLabel, null);
            this.centroCustoWkToolTipLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.centroCustoWkToolTipLabel.Location = new System.Drawing.Point(196, 140);
            this.centroCustoWkToolTipLabel.Name = "centroCustoWkToolTipLabel";
            this.centroCustoWkToolTipLabel.Size = new System.Drawing.Size(513, 13);
            this.centroCustoWkToolTipLabel.TabIndex = 28;
            // 
            // terceiroTextBox
            // 
            this.formDataBinder.SetBindActions(this.terceiroTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.terceiroTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.terceiroTextBox, "IdTerceiro");
            this.radarCommandList.SetCommand(this.terceiroTextBox, null);
            this.terceiroTextBox.DescricaoLabel = this.descTerceiroLabel;
            this.terceiroTextBox.GeneroMasculino = true;
            this.terceiroTextBox.Location = new System.Drawing.Point(107, 160);
            this.terceiroTextBox.Name = "terceiroTextBox";
            this.terceiroTextBox.Numerico = true;
            this.terceiroTextBox.Size = new System.Drawing.Size(83, 20);
            this.terceiroTextBox.TabIndex = 29;
            this.terceiroTextBox.RegistroChanged += new System.EventHandler(this.terceiroTextBox_RegistroChanged);
            // 
            // descTerceiroLabel
            // 
            this.descTerceiroLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descTerceiroLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.descTerceiroLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descTerceiroLabel, null);
            this.radarCommandList.SetCommand(this.descTerceiroLabel, null);
            this.descTerceiroLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descTerceiroLabel.Location = new System.Drawing.Point(215, 166);
            this.descTerceiroLabel.Name = "descTerceiroLabel";
            this.descTerceiroLabel.Size = new System.Drawing.Size(494, 13);
            this.descTerceiroLabel.TabIndex = 30;
            // 
            // inativoCheckBox
            // 
            this.inativoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.inativoCheckBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.inativoCheckBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.inativoCheckBox, "Inativo");
            this.radarCommandList.SetCommand(this.inativoCheckBox, null);
            this.inativoCheckBox.Location = new System.Drawing.Point(8, 218);
            this.inativoCheckBox.Name = "inativoCheckBox";
            this.inativoCheckBox.Size = new System.Drawing.Size(58, 17);
            this.inativoCheckBox.TabIndex = 32;
            this.inativoCheckBox.Text = "Inativo";
            this.inativoCheckBox.UseVisualStyleBackColor = true;
            // 
            // vertSplitter
            // 
            this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.vertSplitter.Location = new System.Drawing.Point(133, 164);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(725, 3);
            this.vertSplitter.TabIndex = 33;
            this.vertSplitter.TabStop = false;
            // 
            // horzSplitter
            // 
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Location = new System.Drawing.Point(130, 27);
            this.horzSplitter.MinExtra = 65;
            this.horzSplitter.MinSize = 65;
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(3, 435);
            this.horzSplitter.TabIndex = 35;
            this.horzSplitter.TabStop = false;
            // 
            // treePanel
            // 
            this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.treePanel.Controls.Add(this.ambienteTreeView);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 27);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(130, 435);
            this.treePanel.TabIndex = 1;
            // 
            // wkPanel
            // 
            this.wkPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.wkPanel.Controls.Add(this.inativoCheckBox);
            this.wkPanel.Controls.Add(this.descTerceiroLabel);
            this.wkPanel.Controls.Add(this.centroCustoWkToolTipLabel);
            this.wkPanel.Controls.Add(this.filialWkToolTipLabel);
            this.wkPanel.Controls.Add(this.cancelarButton);
            this.wkPanel.Controls.Add(this.okButton);
            this.wkPanel.Controls.Add(this.observacaoWkTextBox);
            this.wkPanel.Controls.Add(this.descricaoLabel);
            this.wkPanel.Controls.Add(this.terceiroLabel);
            this.wkPanel.Controls.Add(this.centroCustoLabel);
            this.wkPanel.Controls.Add(this.filialLabel);
            this.wkPanel.Controls.Add(this.tipoLocalAmbienteComboBox);
            this.wkPanel.Controls.Add(this.tipoLocalLabel);
            this.wkPanel.Controls.Add(this.historicoTextBox);
            this.wkPanel.Controls.Add(this.historicoLabel);
            this.wkPanel.Controls.Add(this.novoCodigoTextBox);
            this.wkPanel.Controls.Add(this.novoCodigoLabel);
            this.wkPanel.Controls.Add(this.codigoeSocialTextBox);
            this.wkPanel.Controls.Add(this.codigoeSocialLabel);
            this.wkPanel.Controls.Add(this.codigoTextBox);
            this.wkPanel.Controls.Add(this.codigoLabel);
            this.wkPanel.Controls.Add(this.acaoLabel);
            this.wkPanel.Controls.Add(this.codigoFilialTextBox);
            this.wkPanel.Controls.Add(this.centroCustoTextBox);
            this.wkPanel.Controls.Add(this.terceiroTextBox);
            this.wkPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wkPanel.Location = new System.Drawing.Point(133, 167);
            this.wkPanel.Name = "wkPanel";
            this.wkPanel.Size = new System.Drawing.Size(725, 295);
            this.wkPanel.TabIndex = 0;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigoRequiredFieldValidator,
            this.tipoLocalRequiredFieldValidator,
            this.descricaoRequiredFieldValidator,
            this.tipoLocalCustomValidator,
            this.filialCustomValidator,
            this.centroCustoCustomValidator,
            this.terceiroCustomValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "O campo \"Código\" deve ser informado";
            // 
            // tipoLocalRequiredFieldValidator
            // 
            this.tipoLocalRequiredFieldValidator.ControlToValidate = this.tipoLocalAmbienteComboBox;
            this.tipoLocalRequiredFieldValidator.CustomMessage = false;
            this.tipoLocalRequiredFieldValidator.Enabled = true;
            this.tipoLocalRequiredFieldValidator.ErrorMessage = "O campo \"Local\" deve ser informado";
            // 
            // descricaoRequiredFieldValidator
            // 
            this.descricaoRequiredFieldValidator.ControlToValidate = this.observacaoWkTextBox;
            this.descricaoRequiredFieldValidator.CustomMessage = false;
            this.descricaoRequiredFieldValidator.Enabled = true;
            this.descricaoRequiredFieldValidator.ErrorMessage = "O campo \"Descrição\" deve ser informado.";
            // 
            // tipoLocalCustomValidator
            // 
            this.tipoLocalCustomValidator.ControlToValidate = this.tipoLocalAmbienteComboBox;
            this.tipoLocalCustomValidator.CustomMessage = false;
            this.tipoLocalCustomValidator.Enabled = true;
            this.tipoLocalCustomValidator.ErrorMessage = "O campo \"Local\" deve ser informado.";
            this.tipoLocalCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.tipoLocalCustomValidator_CustomValidation);
            // 
            // filialCustomValidator
            // 
            this.filialCustomValidator.ControlToValidate = this.codigoFilialTextBox;
            this.filialCustomValidator.CustomMessage = false;
            this.filialCustomValidator.Enabled = true;
            this.filialCustomValidator.ErrorMessage = "O campo \"Filial\" deve ser informado.";
            this.filialCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.filialCustomValidator_CustomValidation);
            // 
            // centroCustoCustomValidator
            // 
            this.centroCustoCustomValidator.ControlToValidate = this.centroCustoTextBox;
            this.centroCustoCustomValidator.CustomMessage = false;
            this.centroCustoCustomValidator.Enabled = true;
            this.centroCustoCustomValidator.ErrorMessage = "O campo \"Centro de Custo\" deve ser informado.";
            this.centroCustoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.centroCustoCustomValidator_CustomValidation);
            // 
            // terceiroCustomValidator
            // 
            this.terceiroCustomValidator.ControlToValidate = this.terceiroTextBox;
            this.terceiroCustomValidator.CustomMessage = false;
            this.terceiroCustomValidator.Enabled = true;
            this.terceiroCustomValidator.ErrorMessage = "O campo \"Terceiro\" deve se informado.";
            this.terceiroCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.terceiroCustomValidator_CustomValidation);
            // 
            // MainForm
            // 
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(858, 484);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.ambienteGrid);
            this.Controls.Add(this.wkPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.radarToolBar);
            this.Controls.Add(this.radarStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ambienteGrid)).EndInit();
            this.treePanel.ResumeLayout(false);
            this.wkPanel.ResumeLayout(false);
            this.wkPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
