/*
 * Main window of the accounting-integration screen. A tree of competências picks a year, a month
 * or the whole visible period, and the records go through the filter helper into the grid. The
 * selected record's fields are bound to the panel below. OK saves the record on a background
 * delegate while a progress dialog is shown; for the Siare, Krypton, Alserv and Simpro modes it
 * then writes the result to a file or folder. The company-opened event rebuilds the filter, the
 * tree and the cached calculations, and the export mode is fixed once at load from the "T"
 * argument or the company's customer code.
 */
namespace FPContab
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;

    public partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Signature used to run OnGrava asynchronously through the delegate's
        /// BeginInvoke/EndInvoke pair in okButton_Click.
        /// </summary>
        private delegate void GravaContabilizacaoEventHandler(object tag);

        /// <summary>
        /// The editor has to exist before WKInitializeForm, because that method subscribes to the
        /// editor's events and hands it to the grid and status bar.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            base.Editor = new ContabilizacaoRegistroEditor();

            // The image count is taken before the add, so it is the index the new image receives:
            // with 20 images already in the toolbar list, the icon lands at index 20 and the
            // button points there.
            var i = this.radarToolBar.ImageList.Images.Count;

            this.radarToolBar.ImageList.Images.Add(imageList.Images["CNCLAN.png"]);
            this.ToolBarButtonTitulos.ImageIndex = i;

            this.wkGrid.GridControl.CellMouseHoverEnter += wkGrid_CellMouseHoverEnter;
            this.wkGrid.GridControl.MouseLeave += wkGrid_MouseLeave;
            // Scrolling the wheel is routed to the same handler as leaving the grid, so the filial
            // and convocação tooltips close instead of staying on a row that has moved.
            this.wkGrid.GridControl.MouseWheel += wkGrid_MouseLeave;

            WKInitializeForm();

            // The Filiais tab stays disabled until the individualized check box is ticked;
            // HabilitaIntegracaoPorFilial enables it again.
            this.contabilizacaoTabControl.EnableTab(filiaisTabPage, false);
        }

        /// <summary>
        /// Grants access only when the open company has the payroll permission for posting payments
        /// to accounting.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.ContabilizacaoDePagamentos));
        }

        /// <summary>
        /// Holds a record key given on the command line. MainForm_Load fills it from the "P"
        /// argument, uses it once to select the record, and resets it to MinValue.
        /// </summary>
        public ChaveComposta ChaveRegistro
        {
            get
            {
                return this.chaveRegistro;
            }

            set
            {
                this.chaveRegistro = value;
            }
        }

        #region "Properties"

        /// <summary>
        /// Calls LePropriedadesFolha on every access; nothing is stored on the form, so callers
        /// that read it twice make two calls.
        /// </summary>
        public WK.Radar.Folha.Objetos.PropriedadesFolha Propriedades
        {
            get
            {
                return Editor.ContabilizacaoBiz.LePropriedadesFolha();
            }
        }

        #endregion

        #region "Controller"

        /// <summary>
        /// Cache of calculations by id, used by the grid cell painting and the hover tooltips so a
        /// calculation is read once per company; OnInicializouEmpresa clears it.
        /// </summary>
        private readonly Dictionary<uint, Calculo> calculos = new Dictionary<uint, Calculo>();

        /// <summary>
        /// On the first request for an id the result of CalculoBiz.Le is stored, even when it is
        /// null, so later requests for that id return the stored value without another read.
        /// </summary>
        private Calculo GetCalculo(uint idCalculo)
        {
            if (calculos.ContainsKey(idCalculo) == false)
            {
                calculos[idCalculo] = Editor.CalculoBiz.Le(idCalculo);
            }

            return calculos[idCalculo];
        }

        #endregion

        #region "Editor"

        /// <summary>
        /// Hides the base Editor with the concrete type. The constructor always assigns a
        /// ContabilizacaoRegistroEditor, so the cast does not come back null on this form.
        /// </summary>
        internal new ContabilizacaoRegistroEditor Editor
        {
            get
            {
                return base.Editor as ContabilizacaoRegistroEditor;
            }
        }

        #endregion

        /// <summary>
        /// The export-path panel and its required-field validator are shown and enabled together
        /// for every mode except Contabil. MainForm_Load calls this after choosing the mode, so the
        /// form starts in Contabil layout.
        /// </summary>
        private void HabilitaExportacaoArquivo()
        {
            exportacaoPanel.Visible = tipoExportacao != TipoContabilizacao.Contabil;
            caminhoRequiredFieldValidator.Enabled = tipoExportacao != TipoContabilizacao.Contabil;
        }

        private void WKInitializeForm()
        {
            ///
            /// Inicializando Editor
            ///
            Editor.StatusBar = radarStatusBar;

            // The editor raises these events to move data between the record objects and the
            // controls, and to react to saves and deletions.
            wkGrid.Editor = Editor;
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.ExcluiRegistros += OnExcluiRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;
            Editor.RegistrosExcluidos += OnRegistrosExcluidos;
            ///
            /// Inicializando Radar Command List, atachando comandos 
            /// aos menus e botões da toolbar
            ///
            radarCommandList.Grid = wkGrid;

            // The designer left most menu items without a command; the standard Radar commands are
            // attached here, after the command list knows its grid.
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);

            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);

            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);

            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);

            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);

            radarCommandList.SetCommand(ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.exibirConfigurarListaCommand);
            radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);

            // The About item's text is built at run time from the running application's name.
            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            this.radarToolBar.LocalizarToolBarButton.Visible = false;

            this.radarToolBar.FiltroToolBarButton.Visible = true;
            this.exibirFiltroMenuItem.Visible = true;

            // Records are created by the editor's inclusion state rather than by the user, so both
            // Incluir entry points are hidden.
            this.radarToolBar.IncluirToolBarButton.Visible = false;
            this.editarIncluirMenuItem.Visible = false;

            this.radarToolBar.SobreToolBarButton.Visible = false;

            // The matching unsubscribe is in Dispose, in the designer part of this class.
            RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;
        }

        /// <summary>
        /// Both the Sair menu item and the Cancelar button are wired to this handler in the
        /// designer, so either one ends the whole application.
        /// </summary>
        private void OnSair(object sender, System.EventArgs e)
        {
            Application.Exit();
            return;
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            // The edited object is taken before the binder copies control values into the records.
            WK.Radar.Folha.Objetos.Contabilizacao contabilizacao = e.Registros[0].Editado as WK.Radar.Folha.Objetos.Contabilizacao;

            // Copies the bound controls (code, date, number, grade, flags) into the edited
            // records.
            formDataBinder.Recupera(e.Registros);

            // The provisions check box has no bind property, so its value is mapped by hand after
            // the binder runs. A box that is disabled, or enabled but unchecked, stores Não.
            contabilizacao.ContabilizarProvisoes = contabilizarProvisoesCheckBox.Enabled && contabilizarProvisoesCheckBox.Checked ?
                TipoDecisao.Sim : TipoDecisao.Não;
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // Shows the bound fields first; everything below fills the unbound labels and sets
            // enable rules that depend on the calculation.
            formDataBinder.Mostra(e.Registros);

            WK.Radar.Folha.Objetos.Contabilizacao contabilizacao = e.Registros[0].Editado as WK.Radar.Folha.Objetos.Contabilizacao;

            if (contabilizacao == null)
            {
                return;
            }

            // Read directly through CalculoBiz rather than the GetCalculo cache.
            WK.Radar.Objetos.Calculo calculo = Editor.CalculoBiz.Le(contabilizacao.IdCalculo);

            if (calculo != null)
            {
                calculoCompetenciaTextBox.Competencia = calculo.Competencia;

                // A number of 0 means the record has not been posted yet, so the date is suggested
                // from the calculation: the end of the payroll period when UtilizarReferencia is
                // set, otherwise the payment date.
                if (contabilizacao.Numero == 0)
                {
                    dataTextBox.Data = Propriedades.UtilizarReferencia ? calculo.FinalFolha : calculo.Pagamento;
                }

                // The complementary-reason part is added to the description only when the
                // calculation has one.
                if (calculo.TipoMotivoComplementar != TipoMotivoComplementar.Nenhum)
                {
                    calculoLabel.Text = calculo.ToString("-", "TipoFolha", "TipoMotivoComplementar",
                        "TipoSituacaoCalculo");
                }
                else
                {
                    calculoLabel.Text = calculo.ToString("-", "TipoFolha", "TipoSituacaoCalculo");
                }

                descricaoSituacaoLabel.Text = EnumHelper.GetDescricao(contabilizacao.Situacao);

                // The filial box is restricted to the calculation's filiais and shows them as
                // selected. With more than one, the full list goes into a tooltip on the
                // description label.
                filialTextBox.SetFilialFiltro(calculo.Filiais);
                filialTextBox.Selecionados = calculo.Filiais.ToArray();

                if (filialTextBox.Selecionados.Length > 1)
                {
                    filiaisToolTip.SetToolTip(descricaoFilialLabel,
                        filialTextBox.FilialBiz.GetIdentificacaoFiliais(filialTextBox.Selecionados));
                }
                else
                {
                    filiaisToolTip.RemoveAll();
                }

                // Splitting by filial can still be changed only while the record's situation is
                // below NaoIntegrado.
                individualizadaCheckBox.Enabled = contabilizacao.Situacao < TipoSituacaoContabilizacao.NaoIntegrado;
            }
            else
            {
                individualizadaCheckBox.Enabled = false;
            }

            // Branches that are no longer active in the open company are dropped from the
            // per-filial list before it is passed to the filial control.
            contabilizacao.Contabilizacoes = contabilizacao.Contabilizacoes.Where(x =>
                RadarInstance.EmpresaAtual.FiliaisAtivas.Contains(x.IdFilial)).ToList();

            this.contabilizacaoFilialUserControl.SetContabilizacao(contabilizacao, calculo);
            // For individualized records the grid keeps its selected row while the filial control
            // is in use.
            this.wkGrid.GridControl.ManterRegistroSelecionado = contabilizacao.Individualizada;

            if (contabilizacao.Individualizada)
            {
                // Individualized records keep code, competência and calculation visible but clear
                // the per-record fields, whose values live per filial on the Filiais tab.
                ZerarCampos(true);
            }

            // Enabled when a decision is already stored or the record is not yet integrated. An
            // integrated record with Branco is therefore disabled; the next branch shows it
            // checked, because Branco is not Não.
            this.contabilizarProvisoesCheckBox.Enabled = contabilizacao.ContabilizarProvisoes != TipoDecisao.Branco ||
                contabilizacao.Situacao < TipoSituacaoContabilizacao.NaoIntegrado;

            // Records not yet integrated take the company default from Propriedades, but only if
            // the box is enabled. Integrated records show the stored decision.
            if (contabilizacao.Situacao < TipoSituacaoContabilizacao.NaoIntegrado)
            {
                contabilizarProvisoesCheckBox.Checked = contabilizarProvisoesCheckBox.Enabled && Propriedades.ContabilizarProvisoes;                
            }
            else
            {
                contabilizarProvisoesCheckBox.Checked = contabilizacao.ContabilizarProvisoes != TipoDecisao.Não;                
            }

            // In inclusion state no record is selected, so the grid selection and all fields are
            // cleared and OK stays in whatever enabled state it had.
            if (Editor.EmInclusao)
            {
                wkGrid.Selections.Clear();

                ZerarCampos();
                SetFocusInPrimeiroControle();
            }
            else
            {
                okButton.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through the delegate's BeginInvoke; the tag carries the
        /// progress handler and receives the save result.
        /// </summary>
        private void OnGrava(object contabilizacaoTag)
        {
            Editor.Grava(contabilizacaoTag);
        }

        /// <summary>
        /// MinValue means no record key is pending from the command line.
        /// </summary>
        private WK.ChaveComposta chaveRegistro = WK.ChaveComposta.MinValue;

        /// <summary>
        /// Narrows the editor's data source to the record named by the command-line key and selects
        /// it.
        /// </summary>
        private void SelecionaRegistro()
        {
            ArrayList registros = this.Editor.DataSource as ArrayList;

            if (registros == null)
            {
                return;
            }

            // The first three digits of the zero-padded six-digit position give the sequence: a
            // position of 3001 becomes "003001", then "003", then 3.
            ushort sequencia = WK.Conversao.ParaUshort(this.chaveRegistro.Posicao.ToString("D6").Substring(0, 3));

            foreach (WK.Radar.Folha.Objetos.Contabilizacao contabilizacao in registros)
            {
                // A record matches on the full code, or, when the sequence is not zero, on the
                // same competência and sequence. Only the first match is used.
                if (contabilizacao.Codigo == this.chaveRegistro ||(sequencia != 0 &&
                    (contabilizacao.MesAno == this.chaveRegistro.MesAno && contabilizacao.Sequencia == sequencia)))
                {
                    this.Editor.SetDataSource(new ArrayList { contabilizacao });
                    // Grid row 1 is the first data row, because row 0 is the header.
                    this.wkGrid.GridControl.SetSelectedRows(new[] { 1 });
                    break;
                }
            }
        }

        /// <summary>
        /// Fixed in MainForm_Load. Contabil only posts; the other values also export to a file or
        /// folder after a successful post.
        /// </summary>
        private TipoContabilizacao tipoExportacao = TipoContabilizacao.Contabil;

        private enum TipoContabilizacao { Siare, Krypton, Contabil, Alserv, Simpro };

        /// <summary>
        /// Created on first use with the company open at that moment, then reused for every later
        /// export.
        /// </summary>
        public WK.Radar.Folha.Biz.ExportacaoContabilizacaoBiz ExportacaoContabilizacaoBiz
        {
            get
            {
                if (exportacaoContabilizacaoBiz == null)
                {
                    exportacaoContabilizacaoBiz = new ExportacaoContabilizacaoBiz(RadarInstance.EmpresaAtual);
                }

                return exportacaoContabilizacaoBiz;
            }
        }

        /// <summary>
        /// Returns whether the export in the chosen mode reported success. In Contabil mode no
        /// branch runs and the result is false.
        /// </summary>
        private bool ExportarContabilizacao(WK.Radar.Folha.Objetos.Contabilizacao contabilizacao)
        {
            var exportou = false;

            if (tipoExportacao == TipoContabilizacao.Siare)
            {
                // Siare writes into a folder: it is created if missing, and the file is named from
                // the competência. For 03/2024 the name is "ctb" + "03" + "24" + ".txt" =
                // ctb0324.txt.
                WaitForm waitForm = new WaitForm(FindForm(), 1);

                try
                {
                    System.IO.DirectoryInfo diretorio = new System.IO.DirectoryInfo(caminhoTextBox.Text);

                    if (!diretorio.Exists)
                    {
                        diretorio.Create();
                    }

                    string nomeArquivoSaida = $"ctb{contabilizacao.MesAno.Mes:D2}{contabilizacao.MesAno.Ano % 100}.txt";
                    string caminhoArquivoSaida = System.IO.Path.Combine(diretorio.FullName, nomeArquivoSaida);

                    exportou = this.ExportacaoContabilizacaoBiz.ExportaContabilizacaoSIARE(contabilizacao, caminhoArquivoSaida, waitForm.GetRemoteEventHandler());
                }
                catch (UnauthorizedAccessException ex)
                {
                    throw new WKConsistenciaException(ex.Message, ex);
                }
                finally
                {
                    waitForm.Close();
                }
            }
            else if (tipoExportacao == TipoContabilizacao.Krypton)
            {
                // Krypton, Alserv and Simpro receive the path box text as a file path, matching
                // the file dialog set up for them in MainForm_Load.
                exportou = this.ExportacaoContabilizacaoBiz.ExportaContabilizacaoKrypton(contabilizacao, caminhoTextBox.Text);
            }
            else if (tipoExportacao == TipoContabilizacao.Alserv)
            {
                exportou = this.ExportacaoContabilizacaoBiz.ExportaContabilizacaoAlserv(contabilizacao, caminhoTextBox.Text);
            }
            else if (tipoExportacao == TipoContabilizacao.Simpro)
            {
                exportou = this.ExportacaoContabilizacaoBiz.ExportaContabilizacaoSimpro(contabilizacao, caminhoTextBox.Text);
            }

            // The path is remembered under "CTB" for the company; PreencheTree reads it back into
            // the path box when a company opens.
            ContextoDocumentosGoverno.GravaLocalValidadorRegistry(RadarInstance.EmpresaAtual,
                    caminhoTextBox.Text, "CTB");

            return exportou;
        }
        /// <summary>
        /// Saves the selected record and, for the file modes, exports it once the save reports
        /// Integrado. Both the form validator and the filial control must pass first.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (formValidator.IsValid && contabilizacaoFilialUserControl.IsValid)
            {
                var formPai = FindForm() as BaseForm;

                formPai.Cursor = Cursors.WaitCursor;

                try
                {
                    // Moves the control values into the edited record before it is read below.
                    Editor.Recupera();

                    GravacaoContabilizacaoTag tag = null;

                    using (var formBarProgress = new ProgressBarForm())
                    {
                        formBarProgress.FormPodeAbortar = false;

                        var parametros = new ParametrosContabilizacaoProgressBar();
						
                        formBarProgress.ParametrosProgressBar = parametros;
                        // The tag gets the progress dialog's event handler and a flag telling
                        // whether the mode is Contabil.
                        tag = new GravacaoContabilizacaoTag(formBarProgress.GetRemoteEventHandler(), tipoExportacao == TipoContabilizacao.Contabil);

                        var contabAtual = Editor.Selecionados[0].Editado as WK.Radar.Folha.Objetos.Contabilizacao;

                        if (contabAtual == null)
                        {
                            // Leaving here still runs the finally block, so the cursor returns to
                            // normal.
                            return;
                        }

                        if (individualizadaCheckBox.Checked)
                        {
                            // For individualized records the filial control writes its per-filial
                            // settings into the record, and the check box is locked for the rest
                            // of this save.
                            this.contabilizacaoFilialUserControl.SetParametros(contabAtual);
                            this.individualizadaCheckBox.Enabled = false;
                        }

                        this.wkGrid.GridControl.ManterRegistroSelecionado = contabAtual.Individualizada;
                        tag.Contabilizacao = contabAtual;

                        var grava = new GravaContabilizacaoEventHandler(OnGrava);
                        // The save starts on a background thread, then the modal progress dialog
                        // blocks this method until it closes.
                        IAsyncResult r = grava.BeginInvoke(tag, null, null);
                        formBarProgress.ShowDialog(formPai);

                        formPai.Cursor = Cursors.WaitCursor;

                        // The dialog can close before the save ends, so messages keep being pumped
                        // until it completes. EndInvoke then rethrows any exception the save
                        // raised.
                        while (r.IsCompleted == false)
                            Application.DoEvents();

                        grava.EndInvoke(r);
                    }

                    // Export happens only in the four file modes and only when the save result is
                    // Integrado. The record is read again from the editor after the save.
                    if (tipoExportacao == TipoContabilizacao.Krypton || tipoExportacao == TipoContabilizacao.Siare ||
                        tipoExportacao == TipoContabilizacao.Alserv || tipoExportacao == TipoContabilizacao.Simpro)
                    {
                        if (tag.Resultado != null &&
                            tag.Resultado.GetSituacaoContabilizacao() == TipoSituacaoContabilizacao.Integrado)
                        {
                            var contabAtual = Editor.Selecionados[0].Editado as
                                               WK.Radar.Folha.Objetos.Contabilizacao;

                            if (ExportarContabilizacao(contabAtual))
                            {
                                MessageBox("Exportação concluída com sucesso.", MessageBoxIcon.Information);
                            }

                            // Puts the editor back into inclusion state after an export attempt,
                            // whether or not it succeeded.
                            Editor.OnInclusao();
                        }
                    }
                }
                catch (OcorrenciaException)
                {
                    return;
                }
                catch (WKBizException)
                {
                    throw;
                }
                finally
                {
                    formPai.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Acts only when raised on the UI thread; a raise from the save thread does nothing here.
        /// Without a GravacaoContabilizacaoTag it also does nothing.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            if (InvokeRequired == false)
            {
                var tag = e.Tag as GravacaoContabilizacaoTag;

                if (tag == null)
                {
                    return;
                }

                var contab = e.Registros[0].Editado as WK.Radar.Folha.Objetos.Contabilizacao;

                if (contab == null)
                {
                    return;
                }

                if (e.Registros.Count > 0)
                {
                    // Only records that reached NaoIntegrado or Integrado are refreshed in the
                    // filter's list, matched by Id.
                    if (contab.Situacao == TipoSituacaoContabilizacao.NaoIntegrado ||
                        contab.Situacao == TipoSituacaoContabilizacao.Integrado)
                    {
                        this.filtroHelper.AtualizaRegistros(x => x.Id, contab);
                    }
                }

                if (tag.Resultado != null)
                {
                    if (contab.Individualizada)
                    {
                        this.contabilizacaoFilialUserControl.AtualizaRegistros(contab, null);
                    }

                    // Occurrences from the save replace the success message in the occurrence
                    // window.
                    if (tag.Resultado.GetOcorrencias().Any())
                    {
                        MostraOcorrenciasContabilizacao(tag.Resultado.GetOcorrencias());
                    }
                    else
                    {
                        MessageBox("Contabilização concluída com sucesso.", MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the deleted record, matched by Id, in the filter's list so the grid shows its
        /// new state.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            if (e.Registros.Count > 0)
            {
                var contabilizacao = (WK.Radar.Folha.Objetos.Contabilizacao)e.Registros[0].Editado;

                this.filtroHelper.AtualizaRegistros(x => x.Id, contabilizacao);
            }
        }

        private void MostraOcorrenciasContabilizacao(OcorrenciaCollection ocorrenciaCollection)
        {
            // Occurrence grid columns: description from Message (240 px) and information from
            // Informacao (120 px).
            var colunasOcorrencias = new WKGridColumnCollection(new[]
            {
                new WKGridColumn("Descrição", 240, "Message"),
                new WKGridColumn("Informação", 120, "Informacao"),
            });

            OcorrenciaForm.MostraOcorrencias(ocorrenciaCollection, colunasOcorrencias, this, "");
        }
        /// <summary>
        /// The designer gives this item one empty placeholder child so it opens as a submenu. Each
        /// time it is selected the children are cleared and rebuilt from the grid's current column
        /// setup.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
        {
            exibirConfigurarListaMenuItem.MenuItems.Clear();

            wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
            radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // The filter is made first: filling the tree selects its root, which fills the filter.
            CriaFiltro(e);

            PreencheTree();

            // Calculation ids belong to the previous company, so the cache is emptied.
            calculos.Clear();

            contabilizacaoFilialUserControl.InicializouEmpresa();

            var info = RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual);

            // The SAP export entry and its separator appear only for the company whose customer
            // code equals this constant, and are hidden for every other company.
            this.exportarSAPMenuItem.Visible = info != null && info.CodigoClienteWKBanco == 35251 ;
            this.separatorSAPMenuItem.Visible = this.exportarSAPMenuItem.Visible;
        }

        /// <summary>
        /// Year 0 is ignored. Otherwise the fields are cleared, the year's records are loaded,
        /// handed to the filter helper with the current filter fields reapplied, and the grid is
        /// reloaded and scrolled to its last row inside one update block.
        /// </summary>
        private void dataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
        {
            if (e.Ano > 0)
            {
                wkGrid.GridControl.BeginUpdate();
                ZerarCampos();
                Editor.MostraAno((ushort)e.Ano);

                var registros = (Editor.DataSource as System.Collections.IEnumerable)
                                .OfType<WK.Radar.Folha.Objetos.Contabilizacao>();

                this.filtroHelper.SetDataSource(registros);
                this.filtroHelper.FiltrarCampos();

                wkGrid.Reload();
                wkGrid.ScrollToLastRow();
                wkGrid.GridControl.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as the year handler, for one competência; a year or month of 0 is ignored.
        /// </summary>
        private void dataTreeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
        {
            if (e.MesAno.Ano > 0)
            {
                if (e.MesAno.Mes > 0)
                {
                    wkGrid.GridControl.BeginUpdate();
                    ZerarCampos();
                    Editor.MostraMesAno(e.MesAno);

                    var registros = (Editor.DataSource as System.Collections.IEnumerable)
                                    .OfType<WK.Radar.Folha.Objetos.Contabilizacao>();

                    this.filtroHelper.SetDataSource(registros);
                    filtroHelper.FiltrarCampos();

                    wkGrid.Reload();
                    wkGrid.ScrollToLastRow();
                    wkGrid.GridControl.EndUpdate();
                }
            }
        }

        /// <summary>
        /// The root node loads every record between the start and end of the visualization period,
        /// and only when a company is open.
        /// </summary>
        private void dataTreeView_SelecionouElementoRaiz(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                Cursor = Cursors.WaitCursor;
                wkGrid.GridControl.BeginUpdate();

                WK.Radar.Objetos.PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio;
                periodoMovimentacaoBloqueio = Editor.ContabilizacaoBiz.LePeriodoMovimentacaoBloqueio();

                ContabilizacaoFiltro filtro = new ContabilizacaoFiltro();
                filtro.MesAnoInicial = new MesAno(periodoMovimentacaoBloqueio.InicioVisualizacao);
                filtro.MesAnoFinal = new MesAno(periodoMovimentacaoBloqueio.TerminoVisualizacao);
                Editor.Busca(filtro);

                var registros = (Editor.DataSource as System.Collections.IEnumerable)
                                .OfType<WK.Radar.Folha.Objetos.Contabilizacao>();

                this.filtroHelper.SetDataSource(registros);
                this.filtroHelper.FiltrarCampos();

                wkGrid.Reload();
                wkGrid.ScrollToLastRow();
                wkGrid.GridControl.EndUpdate();
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// With individualizada true only the per-record values are cleared, and the code,
        /// competência and calculation text stay, because they identify the record the filial tab
        /// works on.
        /// </summary>
        public void ZerarCampos(bool individualizada = false)
        {
            dataTextBox.Data = DateTime.MinValue;
            numeroTextBox.Text = "";
            gradeContabilTextBox.Text = "";

            naoContabilizaCheckBox.Checked = false;
            contabilizarProvisoesCheckBox.Checked = false;
            juntarValoresIguaisCheckBox.Checked = false;

            if (individualizada)
            {
                return;
            }

            // The text is set already masked, four digits, dash, six digits, to match the
            // "####-######" mask on this box.
            codigoTextBox.Text = "0000-000000";
            calculoCompetenciaTextBox.Text = "";
            calculoLabel.Text = "";
        }

        /// <summary>
        /// Sets up the tree for the company's visualization period and fills in the export path
        /// saved for the company.
        /// </summary>
        private void PreencheTree()
        {
            WK.Radar.Objetos.PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio;
            periodoMovimentacaoBloqueio = Editor.ContabilizacaoBiz.LePeriodoMovimentacaoBloqueio();

            // An empty start of visualization would leave the tree with no valid period, so the
            // user is told which general property to fill.
            if (periodoMovimentacaoBloqueio.InicioVisualizacao.DataInicial == DateTime.MinValue)
            {
                throw new WKException("O campo 'Visualizar movimentos a partir de:', em Propriedades Gerais do Radar Folha, não " +
                    "pode conter valor zerado");
            }

            dataTreeView.SetPeriodo(
                periodoMovimentacaoBloqueio.InicioVisualizacao,
                periodoMovimentacaoBloqueio.TerminoVisualizacao);

            WK.Radar.Objetos.PeriodosEmpresarial periodosEmpresarial = Editor.ContabilizacaoBiz.GetPeriodosEmpresarial();
            dataTreeView.PeriodosEmpresarial = periodosEmpresarial;

            // Expanding the root makes the tree select it, which loads the records through
            // dataTreeView_SelecionouElementoRaiz; the filter must already exist by then.
            dataTreeView.Nodes[0].Expand();

            if (RadarInstance.TemEmpresaAberta)
            {
                caminhoTextBox.Text = WK.Radar.Folha.Biz.ContextoDocumentosGoverno.BuscaLocalValidadorRegistry(
                    RadarInstance.EmpresaAtual, "CTB");
            }
        }

        /// <summary>
        /// Fills the text of the columns that have no mapping name. Rows whose data source is not a
        /// Contabilizacao are left alone.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e)
        {
            var registro = e.DataSource as WK.Radar.Folha.Objetos.Contabilizacao;

            if (registro == null)
            {
                return;
            }

            if (e.Column == this.calculoGridColumn)
            {
                var calculo = GetCalculo(registro.IdCalculo);

                if (calculo != null)
                {
                    if (calculo.TipoMotivoComplementar != TipoMotivoComplementar.Nenhum)
                    {
                        e.Style.Text = calculo.ToString("-", "Competencia", "TipoFolha", "TipoMotivoComplementar",
                            "TipoSituacaoCalculo");
                    }
                    else
                    {
                        e.Style.Text = calculo.ToString("-", "Competencia", "TipoFolha", "TipoSituacaoCalculo");
                    }
                }
            }
            else if (e.Column == this.gradeGridColumn)
            {
                // The grade is looked up through the filial control, which keeps the grades
                // loaded.
                var grade = this.contabilizacaoFilialUserControl.GetGrade(registro.IdGradeContabil);

                if (grade != null)
                {
                    e.Style.Text = $"{grade.Codigo} - {grade.Descricao}";
                }
            }
            else if (e.Column == this.filiaisGridColumn)
            {
                var calculo = GetCalculo(registro.IdCalculo);

                if (calculo != null)
                {
                    // One filial shows its identification, several show a count such as "3 filiais
                    // selecionadas", and none shows "Todas".
                    if (calculo.Filiais.Count == 1)
                    {
                        e.Style.Text = filialTextBox.FilialBiz.GetIdentificacaoFiliais(calculo.Filiais.ToArray());
                    }
                    else if (calculo.Filiais.Count > 1)
                    {
                        e.Style.Text = $"{calculo.Filiais.Count} filiais selecionadas";
                    }
                    else
                    {
                        e.Style.Text = "Todas";
                    }
                }
            }
            else if (e.Column == this.convocacoesGridColumn)
            {
                var calculo = GetCalculo(registro.IdCalculo);

                if (calculo != null)
                {
                    // One convocação shows its identification, several show a count, and none
                    // leaves the cell empty.
                    if (calculo.Convocacoes.Count == 1)
                    {
                        e.Style.Text = Editor.ConvocacaoBiz.GetIdentificacaoConvocacoes(calculo.Convocacoes.ToArray());
                    }
                    else if (calculo.Convocacoes.Count > 1)
                    {
                        e.Style.Text = $"{calculo.Convocacoes.Count} convocações selecionadas";
                    }
                }
            }
        }

        /// <summary>
        /// Picks the export mode once per run and selects any record passed on the command line.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            RadarPersonalizacaoBaseInfo personalizacaoAtual = RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual);
            // A missing "T" argument becomes an empty string, so the comparisons below are safe.
            // The checks ignore case because the value is upper-cased.
            string t = RadarWinApp.GetArgumento("T") ?? "";

            if (t.ToUpper().Equals("SIARE"))
            {
                tipoExportacao = TipoContabilizacao.Siare;
                // Siare exports to a folder; the other modes pick a single file, which need not
                // exist yet, filtered to .txt.
                caminhoTextBox.Tipo = TipoArquivoTextBox.ExportarPasta;
            }
            else if (t.ToUpper().Equals("KRYPTON"))
            {
                tipoExportacao = TipoContabilizacao.Krypton;
                caminhoTextBox.Tipo = TipoArquivoTextBox.ExportarArquivos;
                caminhoTextBox.CheckFileExists = false;
                caminhoTextBox.ArquivoFilter = "Arquivos de texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";
            }
            else if (t.ToUpper().Equals("ALSERV"))
            {
                tipoExportacao = TipoContabilizacao.Alserv;
                caminhoTextBox.Tipo = TipoArquivoTextBox.ExportarArquivos;
                caminhoTextBox.CheckFileExists = false;
                caminhoTextBox.ArquivoFilter = "Arquivos de texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";
            }
            else if (personalizacaoAtual != null && personalizacaoAtual.CodigoClienteWKBanco == 50590)
            {
                tipoExportacao = TipoContabilizacao.Simpro;
                caminhoTextBox.Tipo = TipoArquivoTextBox.ExportarArquivos;
                caminhoTextBox.CheckFileExists = false;
                caminhoTextBox.ArquivoFilter = "Arquivos de texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";
            }

            HabilitaExportacaoArquivo();

            if (RadarWinApp.TemArgumento("P"))
            {
                var chave = RadarWinApp.GetArgumento("P");
                // The key is the first four characters converted to a competência plus the six
                // characters after the dash as a number. An argument "0324-003001" gives "0324"
                // and 3001, with 0 used when the number does not convert.
                this.ChaveRegistro = new WK.ChaveComposta(
                     WK.Conversao.ParaMesAno(chave.Substring(0, 4)),
                     WK.Conversao.ParaUint(chave.Substring(chave.IndexOf('-') + 1, 6), 0));
            }

            if (ChaveRegistro != WK.ChaveComposta.MinValue)
            {
                SelecionaRegistro();

                ChaveRegistro = WK.ChaveComposta.MinValue;
            }
        }

        /// <summary>
        /// Returns the filter window built in CriaFiltro; before any company is opened it is still
        /// null.
        /// </summary>
        public override Form GetFiltroForm()
        {
            return this.filtroForm;
        }

        /// <summary>
        /// Builds the filter helper and its window once per company; reopening the same company
        /// keeps the existing ones.
        /// </summary>
        private void CriaFiltro(EmpresaEventArgs e)
        {
            if (this.filtroHelper != null && ((AbreEmpresaResult)this.filtroHelper.EmpresaAtual).Empresa == e.Empresa.Empresa)
            {
                return;
            }

            this.filtroHelper = new WK.Windows.Filtro.FiltroHelper<WK.Radar.Folha.Objetos.Contabilizacao>(
                 "FiltroContabilizacao", e.Empresa);
            this.filtroHelper.OnFiltrar += filtroHelper_OnFiltrar;

            // The calculation-type field offers only these three payroll types.
            var tipos = new[] { TipoFolha.Complementar.ToString(), TipoFolha.Rescisao.ToString(), TipoFolha.Mensal.ToString() };

            this.filtroHelper.AdicionaCampo(x => x.Codigo)
                .ComDescricao("Código: ")
                .FiltroCustom(OnFiltrarCodigo)
                .ComControl("ctb_cod")
                .MaskedTextBox("####-######", true);

            this.filtroHelper.AdicionaCampo(x => x.Numero)
                .ComDescricao("Número: ")
                .FiltroCustom(OnFiltrarNumero)
                .ComControl("ctb_nro")
                .NumericTextBox<uint>();

            // Competência uses the helper's built-in interval filtering. The other fields supply
            // custom filter callbacks, apart from Individualizada, which has none.
            this.filtroHelper.AdicionaCampo(x => x.MesAno)
                .ComDescricao("Competência: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("ctb_cmp")
                .DataTextBox(TipoDataTextBox.MesAno);

            this.filtroHelper.AdicionaCampo(x => x.Data)
                .ComDescricao("Data: ")
                .FiltroCustom(OnFiltrarData)
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("ctb_data")
                .DataTextBox(TipoDataTextBox.Data);

            this.filtroHelper.AdicionaCampo(x => x.IdCalculo)
                .ComDescricao("Tipo de Cálculo: ")
                .FiltroCustom(OnFiltrarTipoFolha)
                .ComControl("ctb_calc")
                .CheckableTextBox<TipoFolha>(1, tipos);

            this.filtroHelper.AdicionaCampo(x => x.IdGradeContabil)
                .ComDescricao("Grade Contábil: ")
                .FiltroCustom(OnFiltrarGrade)
                .ComControl("ctb_grd")
                .F4TextBox<WK.Radar.Folha.Windows.GradeContabilTextBox>();

            this.filtroHelper.AdicionaCampo(x => x.Situacao)
                .ComDescricao("Situação: ")
                .FiltroCustom(OnFiltrarSituacao)
                .ComControl("ctb_sit")
                .BaseEnumComboBox<TipoSituacaoContabilizacao>(false, null, true);

            this.filtroHelper.AdicionaCampo(x => x.NaoContabiliza)
                .ComDescricao("Contabilizar: ")
                .FiltroCustom(OnFiltrarNaoContabiliza)
                .ComControl("ctb_contab")
                .TipoDecisaoComboBox();

            this.filtroHelper.AdicionaCampo(x => x.JuntarValoresIguais)
                    .ComDescricao("Agrupar Lctos.: ")
                    .FiltroCustom(OnFiltrarJuntarvalores)
                    .ComControl("ctb_agrup")
                    .TipoDecisaoComboBox();

            this.filtroHelper.AdicionaCampo(x => x.ContabilizarProvisoes)
                    .ComDescricao("Contab. Prov.: ")
                    .FiltroCustom(OnFiltrarContabilizarProvisoes)
                    .ComControl("ctb_prov")
                    .TipoDecisaoComboBox();

            this.filtroHelper.AdicionaCampo(x => x.Individualizada)
                    .ComDescricao("Individualizada:")
                    .ComControl("ctb_ind")
                    .TipoDecisaoComboBox();

            // The help file and context-help key come from the Radar installation and the current
            // module.
            this.filtroForm = this.filtroHelper.MontarForm("Filtro de Integrações Contábeis",
                WK.Radar.RadarInstalacao.DiretorioAjuda,
                WK.Radar.RadarInstance.Modulo.ToString() + ".ContextHelp",
                WK.Windows.Filtro.Enums.TamanhoTelaFiltro.Medio);
        }

        /// <summary>
        /// Reads the calculation with a new CalculoBiz for every record. Being static, it cannot
        /// use the form's cache, so filtering by type costs one read per record.
        /// </summary>
        private static WK.Radar.Objetos.TipoFolha LeTipoFolhaCalculo(WK.Radar.Folha.Objetos.Contabilizacao contab)
        {
            return new WK.Radar.Biz.CalculoBiz().Le(contab.IdCalculo).TipoFolha;
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarTipoFolha(Object sender,
           WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            // Keeps records whose calculation type is one of the ticked payroll types.
            var tipoFolha = args.CampoFiltro.Valores.OfType<TipoFolha>().ToList();

            return args.ListaFiltrada.Where(contab => tipoFolha.Contains(LeTipoFolhaCalculo(contab))).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarJuntarvalores(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            TipoDecisao valor = args.CampoFiltro.Valores.OfType<TipoDecisao>().First();

            // The first chosen decision is turned into a flag, with Sim giving true and anything
            // else false.
            return args.ListaFiltrada.Where(x => x.TemJuntarValoresIguais(valor == TipoDecisao.Sim)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarContabilizarProvisoes(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            TipoDecisao valor = args.CampoFiltro.Valores.OfType<TipoDecisao>().First();

            return args.ListaFiltrada.Where(x => x.TemContabilizarProvisoes(valor)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarNaoContabiliza(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            // The field reads as "Contabilizar", so the meaning is inverted: choosing Não passes
            // true, which asks for records marked as not posted.
            TipoDecisao valor = args.CampoFiltro.Valores.OfType<TipoDecisao>().First();

            return args.ListaFiltrada.Where(x => x.TemNaoContabiliza(valor == TipoDecisao.Não)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarNumero(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            // The numeric box yields a decimal; Convert.ToUInt16 rounds it and throws
            // OverflowException above 65535.
            ushort valor = Convert.ToUInt16(args.CampoFiltro.Valores.OfType<decimal>().First());

            return args.ListaFiltrada.Where(x => x.TemNumero(valor)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarSituacao(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            WK.Radar.Folha.Objetos.TipoSituacaoContabilizacao valor =
                args.CampoFiltro.Valores.OfType<WK.Radar.Folha.Objetos.TipoSituacaoContabilizacao>().First();

            return args.ListaFiltrada.Where(x => x.TemSituacao(valor)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarData(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            // Start and end of the interval are the first and last dates given; a single date
            // serves as both.
            DateTime inicial = args.CampoFiltro.Valores.OfType<DateTime>().First();
            DateTime final = args.CampoFiltro.Valores.OfType<DateTime>().Last();

            return args.ListaFiltrada.Where(x => x.TemData(inicial, final)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarGrade(Object sender,
           WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            ushort grade = args.CampoFiltro.Valores.OfType<ushort>().First();

            return args.ListaFiltrada.Where(x => x.TemIdGradeContabil(grade)).ToList();
        }

        private static IEnumerable<WK.Radar.Folha.Objetos.Contabilizacao> OnFiltrarCodigo(Object sender,
            WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            WK.ChaveComposta codigo;
            // The filter value's text is parsed into a composite code with TryParse, and records
            // are compared against the parsed key.
            WK.ChaveComposta.TryParse(args.CampoFiltro.Valores.ToString(), out codigo);

            return args.ListaFiltrada.Where(x => x.TemCodigo(codigo)).ToList();
        }

        /// <summary>
        /// Called with the filtered list: it becomes a new ArrayList data source, the status bar
        /// shows the filter marker only when some field is filtering, and the editor returns to
        /// inclusion state.
        /// </summary>
        private void filtroHelper_OnFiltrar(object sender, WK.Windows.Filtro.Objetos.OnFiltrarEventArgs<WK.Radar.Folha.Objetos.Contabilizacao> args)
        {
            wkGrid.GridControl.BeginUpdate();
            var lista = new ArrayList(args.ListaFiltrada.ToArray());

            Editor.SetDataSource(lista);
            Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();

            wkGrid.Reload();
            wkGrid.GridControl.EndUpdate();

            Editor.OnInclusao();
        }

        /// <summary>
        /// Switches between editing the record as a whole and per filial. The general fields and
        /// the Filiais tab are always enabled opposite to each other.
        /// </summary>
        private void HabilitaIntegracaoPorFilial(bool individualizada)
        {
            contabilizacaoTabControl.EnableTab(filiaisTabPage, individualizada);

            codigoTextBox.Enabled = !individualizada;
            calculoCompetenciaTextBox.Enabled = !individualizada;
            dataTextBox.Enabled = !individualizada;
            numeroTextBox.Enabled = !individualizada;
            gradeContabilTextBox.Enabled = !individualizada;
            naoContabilizaCheckBox.Enabled = !individualizada;
            juntarValoresIguaisCheckBox.Enabled = !individualizada;
            contabilizarProvisoesCheckBox.Enabled = !individualizada;
            contabilizacaoFilialUserControl.Enabled = individualizada;

            // Leaving per-filial mode moves back to the first tab, since the Filiais tab is now
            // disabled.
            if (individualizada == false)
            {
                contabilizacaoTabControl.SelectFirstTabPage();
            }

            if (individualizada)
            {
                ZerarCampos(true);
            }
        }

        /// <summary>
        /// Runs whenever Checked changes, whether the user clicks or the value is set by code.
        /// </summary>
        private void individualizadaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            HabilitaIntegracaoPorFilial(individualizadaCheckBox.Checked);
        }

        /// <summary>
        /// Undoes the posting of the selected record, either for the filiais picked in the filial
        /// control or for the whole record, after confirmation.
        /// </summary>
        private void OnExcluiRegistros(object sender, EventArgs e)
        {
            var inicial = (WK.Radar.Folha.Objetos.Contabilizacao)Editor.Selecionados[0].Inicial;

            var registro = (WK.Radar.Folha.Objetos.Contabilizacao)Editor.Selecionados[0].Editado;

            WK.Radar.Objetos.Calculo calculo = Editor.CalculoBiz.Le(registro.IdCalculo);

            if (calculo == null)
            {
                return;
            }

            WK.Radar.Objetos.PeriodosEmpresarial periodosEmpresarial = Editor.CalculoBiz.GetPeriodosEmpresarial();

            // A competência at or before the integration lock cannot be undone. With the lock at
            // 03/2024 a record from 02/2024 or 03/2024 is refused, and one from 04/2024 goes
            // ahead.
            if (registro.Codigo.MesAno <= periodosEmpresarial.MesAnoBloqueioIntegracao)
            {
                throw new WKConsistenciaException($"Não é possível excluir integração com o Radar Contábil pois o período encontra-se bloqueado até {periodosEmpresarial.MesAnoBloqueioIntegracao}.");
            }

            IList<ushort> filiais = this.contabilizacaoFilialUserControl.GetFiliais();

            // Per-filial undo needs an individualized record and at least one filial chosen;
            // otherwise the whole integration is undone.
            if (registro.Individualizada && filiais.Any())
            {
                if (MessageBox("Tem certeza que deseja desfazer a integração para as filiais selecionadas?",
                    "Radar Folha", MessageBoxIcon.Question, MessageBoxButtons.YesNo) ==
                    System.Windows.Forms.DialogResult.Yes)
                {
                    Editor.ContabilizacaoBiz.DesfazContabilizacao(calculo, ref registro, filiais);
                    // The deletion is logged with the record as it was before editing, using its
                    // hash code as the key.
                    Editor.LogExclusao(inicial.GetHashCode(), WK.Radar.Objetos.TipoProcessoLog.FolhaIntegradorExclusao,
                        LogFPBiz.CriaMensagem(inicial, "", WK.Radar.Modulo.FolhaPagamento));

                    MessageBox("Integração excluída com sucesso.", "Radar Folha", MessageBoxIcon.Information,
                        MessageBoxButtons.OK);

                    this.contabilizacaoFilialUserControl.AtualizaRegistros(registro, filiais);
                }
            }
            else
            {
                if (MessageBox("Tem certeza que deseja desfazer a integração selecionada?",
                    "Radar Folha", MessageBoxIcon.Question, MessageBoxButtons.YesNo) ==
                    System.Windows.Forms.DialogResult.Yes)
                {
                    Editor.ContabilizacaoBiz.DesfazContabilizacao(calculo, ref registro);
                    Editor.LogExclusao(inicial.GetHashCode(), WK.Radar.Objetos.TipoProcessoLog.FolhaIntegradorExclusao,
                        LogFPBiz.CriaMensagem(inicial, "", WK.Radar.Modulo.FolhaPagamento));

                    MessageBox("Integração excluída com sucesso.", "Radar Folha", MessageBoxIcon.Information,
                        MessageBoxButtons.OK);

                    // After a full undo the record is no longer individualized, and the updated
                    // object is put back into the editor's selection.
                    registro.Individualizada = false;
                    Editor.Selecionados[0].Editado = registro;
                }
            }
        }

        private void wkGrid_MouseLeave(object sender, EventArgs e)
        {
            this.filiaisToolTip.Hide(FindForm());
            this.convocacoesToolTip.Hide(FindForm());
        }

        /// <summary>
        /// Shows the list of filiais or convocações of the hovered row's calculation as a tooltip
        /// and hides the other one. Any hover that shows nothing ends with both hidden.
        /// </summary>
        private void wkGrid_CellMouseHoverEnter(object sender, Syncfusion.Windows.Forms.Grid.GridCellMouseEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                if (e.ColIndex == wkGrid.GridControl.GetColumnIndex(filiaisGridColumn) ||
                    e.ColIndex == wkGrid.GridControl.GetColumnIndex(convocacoesGridColumn))
                {
                    var registros = Editor.DataSource as System.Collections.IList;

                    if (registros != null)
                    {
                        // Grid rows start at 1 because row 0 is the header, so row 3 reads list
                        // index 2.
                        var registro = registros[e.RowIndex - 1] as WK.Radar.Folha.Objetos.Contabilizacao;

                        if (registro == null)
                        {
                            return;
                        }

                        WK.Radar.Objetos.Calculo calculo = GetCalculo(registro.IdCalculo);

                        if (calculo == null)
                        {
                            return;
                        }

                        if (e.ColIndex == wkGrid.GridControl.GetColumnIndex(filiaisGridColumn))
                        {
                            this.convocacoesToolTip.Hide(FindForm());

                            // When the tooltip is shown the method returns early; otherwise it
                            // falls through and hides both tooltips.
                            if (WKToolTipControl.ShowToolTip(this.filiaisToolTip, FindForm(),
                                this.filialTextBox.FilialBiz.GetIdentificacaoFiliais(calculo.Filiais)))
                            {
                                return;
                            }
                        }

                        if (e.ColIndex == wkGrid.GridControl.GetColumnIndex(convocacoesGridColumn))
                        {
                            this.filiaisToolTip.Hide(FindForm());

                            if (WKToolTipControl.ShowToolTip(this.convocacoesToolTip, FindForm(),
                                Editor.ConvocacaoBiz.GetIdentificacaoConvocacoes(calculo.Convocacoes)))
                            {
                                return;
                            }
                        }
                    }
                }
            }

            this.filiaisToolTip.Hide(FindForm());
            this.convocacoesToolTip.Hide(FindForm());
        }

        /// <summary>
        /// Starts the accounting module's entry program with a "P" argument holding "FPMOV" plus
        /// the record code.
        /// </summary>
        public void ExibirTitulosContabil(WK.Radar.AbreEmpresaResult empresa, WK.Radar.Folha.Objetos.Contabilizacao contabilizacao)
        {
            WK.Radar.Windows.RadarWinApp.ExecutaProgramaRadar(Modulo.Contabil, "CNCLAN.EXE", this.GetArgsIntegracao(contabilizacao));
        }

        private string GetArgsIntegracao(WK.Radar.Folha.Objetos.Contabilizacao contabilizacao)
        {
            return BaseForm.GetParametros("P", $"FPMOV{contabilizacao.Codigo}");
        }

        /// <summary>
        /// For individualized records the record selected in the filial control is used instead of
        /// the grid's record.
        /// </summary>
        private WK.Radar.Folha.Objetos.Contabilizacao GetSelecionada()
        {
            var contab = (WK.Radar.Folha.Objetos.Contabilizacao)Editor.Selecionados[0].Editado;

            if (contab?.Individualizada == true)
            {
                contab = contabilizacaoFilialUserControl.GetSelecionada();
            }

            return contab;
        }

        private void commandTitulos_CommandExecute(object sender, EventArgs e)
        {
            var contab = GetSelecionada();
            this.ExibirTitulosContabil(RadarInstance.EmpresaAtual, contab);
        }

        /// <summary>
        /// The shortcut to accounting entries is enabled only outside inclusion, with a selection,
        /// and for a record that is posted and whose situation is NaoIntegrado or later.
        /// </summary>
        private bool HabilitaAtalhoIntegracao()
        {
            if (Editor.EmInclusao)
            {
                return false;
            }

            if (Editor.Selecionados.Count > 0)
            {
                var registro = GetSelecionada();

                if (registro?.NaoContabiliza == true)
                {
                    return false;
                }

                if (registro == null)
                {
                    return false;
                }

                return registro.Situacao >= TipoSituacaoContabilizacao.NaoIntegrado;
            }

            return false;
        }

        /// <summary>
        /// The company must also have the accounting module.
        /// </summary>
        private void commandTitulos_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.EmpresaAtual?.PossuiModulo(Modulo.Contabil) == true &&
                HabilitaAtalhoIntegracao();
        }

        /// <summary>
        /// Opens the SAP export dialog modally; consistency errors are shown as a message instead
        /// of propagating.
        /// </summary>
        private void SAPcommand_CommandExecute(object sender, EventArgs e)
        {
            try
            {
                using (var formSAP = new ExportacaoContabilidadeSAPForm())
                {
                    formSAP.ShowDialog(this);
                }
            }
            catch (WKConsistenciaException ex)
            {
                MessageBox(ex.Message);
            }
        }

        /// <summary>
        /// The date is required only while its box is enabled, so per-filial mode, which disables
        /// it, skips this check. An empty date is held as DateTime.MinValue.
        /// </summary>
        private void DataTextBoxCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (dataTextBox.Enabled && dataTextBox.Data == DateTime.MinValue)
            {
                e.ErrorMessage = "A data da contabilização deve ser informada.";
                e.IsValid = false;
            }
        }
    }
}
