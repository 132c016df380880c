/*
 * Handles the record lifecycle of third-party payments on the main form. When the editor shows or
 * recovers records, it binds the common fields and picks one of three type-specific user controls:
 * cooperative, the shared one for individual contributor, other companies and sports events, or
 * rural producer. It also sets the note-value boxes. Field change handlers write into
 * PagtoTerceiroEditado, compare against the editado* baselines, and ask
 * SetaSugestaoPagtoUserControl to refill the payment suggestion only when a value really changed.
 * Picking a third party of another type swaps the edited payment for the matching subclass,
 * copying its common fields. While OnMostraRegistros runs, mostrandoRegistro suppresses suggestion
 * work triggered by binding.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using WK.Configurations;
using WK.Objetos;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace FPPag
{
    /// <summary>
    ///   Resumo para MainForm
    ///   WARNING: Se você alterar o nome desta classe, será necessário alterar a propriedade 'Resource File Name'
    ///            do compilador de recursos gerenciados para todos os arquivos .resx dos quais esta classe depende.  
    ///            Caso contrário, os designers não poderão interagir corretamente com os recursos 
    ///            localizados associados a este formulário.
    /// </summary>
    sealed internal partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Application.Exit ends the whole application's message loop, not only this form.
        /// </summary>
        void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Only the runtime type of the first record chooses the control that receives the event. A
        /// record matching none of the branches gets only the binder step.
        /// </summary>
        void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            formDataBinder.Recupera(e.Registros);

            // The three types in the next branch share contribIndivUserControl, so they are routed
            // together.
            if (e.Registros[0].Editado is PagtoTerceiroCooperativa)
            {
                cooperativaUserControl.OnRecuperaRegistros(e);
            }
            else if ((e.Registros[0].Editado is PagtoTerceiroContribIndiv)
                || (e.Registros[0].Editado is PagtoTerceiroOutrasEmpresas)
                || (e.Registros[0].Editado is PagtoTerceiroEventoDesportivo))
            {
                contribIndivUserControl.OnRecuperaRegistros(e);
            }
            else if (e.Registros[0].Editado is PagtoTerceiroProdutorRural)
            {
                produtorRuralUserControl.OnRecuperaRegistros(e);
            }
        }

        void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            mostrandoRegistro = true;

            // Every shown record is assumed to be a PagtoTerceiro; any other type makes this cast
            // throw InvalidCastException.
            var pagamento = (PagtoTerceiro)e.Registros[0].Editado;

            // Garante que os valores utilizados na sugestão de pagto terceiros não sejam nulos
            editadoValorBruto = pagamento.ValorBruto;
            // These editado* fields are the baselines the change handlers compare with. Seeding
            // them from the shown record means change events raised by binding see no difference
            // and do not refill the suggestion.
            editadoIdFilial = pagamento.IdFilial;
            editadoIdDepartamento = pagamento.IdDepartamento;
            editadoIdDocumento = pagamento.IdDocumento;
            editadoDataEmissao = pagamento.DataEmissao;
            editadoDataPagamento = pagamento.DataPagamento;

            // Runs before binding so that TipoTerceiro is current when AtualizaControlesNotaFiscal
            // reads it below. The third party is reloaded only when its id differs from
            // editadoIdTerceiro.
            AtualizaTipoTerceiro(pagamento.IdTerceiro);

            formDataBinder.Mostra(e.Registros);

            // With a non-cooperative TipoTerceiro, this disables and zeroes the three note-value
            // boxes. The cooperative branch later overwrites them with the stored values.
            AtualizaControlesNotaFiscal();

            // The indicativo box and the taxation combo are locked for every type; only the rural
            // producer branch turns them back on.
            indicativoeSocialTextBox.RegistroSelecionado = null;
            indicativoeSocialTextBox.Enabled = false;
            tipoTributacaoComboBox.Enabled = false;

            // Days worked appear only for PagtoTerceiroContribIndiv, not for the other two types
            // sharing its control; inclusion mode hides them again below.
            diasTrabalhadosLabel.Visible = pagamento is PagtoTerceiroContribIndiv;
            diasTrabalhadosTextBox.Visible = pagamento is PagtoTerceiroContribIndiv;

            if (pagamento is PagtoTerceiroCooperativa)
            {
                // ExibeUserControl sets both visibility and Enabled; the enabled state is revised
                // again further down, depending on inclusion mode.
                ExibeUserControl(TipoTerceiro.CooperativaTrabalho);
                cooperativaUserControl.OnMostraRegistros(e);

                var pagtoCooperativa = (PagtoTerceiroCooperativa)pagamento;
                // Must follow ExibeUserControl, because that call reaches
                // AtualizaControlesNotaFiscal, which can zero these same boxes when TipoTerceiro
                // is not cooperative.
                MostraValoresNotaCooperativa(pagtoCooperativa);
            }
            else if (pagamento is PagtoTerceiroContribIndiv
                        || pagamento is PagtoTerceiroOutrasEmpresas
                        || pagamento is PagtoTerceiroEventoDesportivo)
            {
                ExibeUserControl(TipoTerceiro.ContribuinteIndividual);
                contribIndivUserControl.OnMostraRegistros(e);
            }
            else if (pagamento is PagtoTerceiroProdutorRural)
            {
                tipoTributacaoComboBox.Enabled = true;
                indicativoeSocialTextBox.Enabled = true;
                // The stored IndicativoPagto is wrapped in an IndicativoeSocialPagtoTerceiros so
                // the text box can show it.
                indicativoeSocialTextBox.IndicativoSelecionado = new IndicativoeSocialPagtoTerceiros(pagamento.IndicativoPagto);

                ExibeUserControl(TipoTerceiro.ProdutorRural);
                produtorRuralUserControl.OnMostraRegistros(e);
            }

            // In inclusion mode every type-specific part is locked until the user fills the form.
            // When editing, the visible control is enabled only if all required fields are set.
            if (Editor.EmInclusao)
            {
                // One constant drives the three controls and the department, so they always end up
                // in the same state.
                const bool habilitado = false;

                wkGrid.Selections.Clear();
                SetFocusInPrimeiroControle();

                cooperativaUserControl.Enabled = habilitado;
                contribIndivUserControl.Enabled = habilitado;
                produtorRuralUserControl.Enabled = habilitado;

                diasTrabalhadosLabel.Visible = false;
                diasTrabalhadosTextBox.Visible = false;

                // HabilitaDepartamento(false) also clears the department box, not just disabling
                // it.
                HabilitaDepartamento(habilitado);
            }
            else
            {
                // The first visible control in this order is the only one whose Enabled is
                // updated.
                if (cooperativaUserControl.Visible)
                {
                    cooperativaUserControl.Enabled = CamposObrigatoriosPreenchidos();
                }
                else if (contribIndivUserControl.Visible)
                {
                    contribIndivUserControl.Enabled = CamposObrigatoriosPreenchidos();
                }
                else if (produtorRuralUserControl.Visible)
                {
                    produtorRuralUserControl.Enabled = CamposObrigatoriosPreenchidos();
                }
            }

            // Extra fields are loaded by the payment Id, so a new record with a default Id gets
            // whatever CamposExtra holds for that value.
            CamposExtra.LeDadosExtra(pagamento.Id);

            // The flags are cleared after binding has set the values and before VerificaAlteracoes
            // runs, so bound values do not count as user edits.
            ValorMateriaisAlterado = false;
            ValorDeducoesAlterado = false;

            VerificaAlteracoes();

            // Re-enables suggestion handling; from here on, field changes go through
            // SetaSugestaoPagtoUserControl again.
            mostrandoRegistro = false;
        }

        /// <summary>
        /// Resets and reloads the type only when the id differs from editadoIdTerceiro. Id 0 leaves
        /// TipoTerceiro at Nenhum without a read. Updating editadoIdTerceiro here means callers
        /// comparing against it afterwards see the new id.
        /// </summary>
        void AtualizaTipoTerceiro(ushort idTerceiro)
        {
            if (editadoIdTerceiro != idTerceiro)
            {
                TipoTerceiro = TipoTerceiro.Nenhum;
                
                if (idTerceiro != 0)
                {
                    var terceiro = Editor.TerceiroBiz.Le(idTerceiro);
                    TipoTerceiro = terceiro.GetTipoTerceiro();
                }
                
                editadoIdTerceiro = idTerceiro;

                indicativoeSocialTextBox.RegistroSelecionado = null;
                indicativoeSocialTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// The note-value boxes are meaningful only for cooperatives. For any other type they are
        /// disabled and set to 0, so values from an earlier cooperative do not linger.
        /// </summary>
        void AtualizaControlesNotaFiscal()
        {
            bool exibe = TipoTerceiro == TipoTerceiro.CooperativaTrabalho;

            valorMateriaisEquipamentosTextBox.Enabled = exibe;
            valorServicosTextBox.Enabled = exibe;
            valorDeducoesTextBox.Enabled = exibe;

            if (!exibe)
            {
                valorMateriaisEquipamentosTextBox.Valor = 0;
                valorServicosTextBox.Valor = 0;
                valorDeducoesTextBox.Valor = 0;
            }
        }

        /// <summary>
        /// Copies the three stored note values into their boxes; called only with a cooperative
        /// payment after the boxes were enabled.
        /// </summary>
        void MostraValoresNotaCooperativa(PagtoTerceiroCooperativa pagamento)
        {
            valorMateriaisEquipamentosTextBox.Valor = pagamento.ValorMateriaisEquipamentos;
            valorServicosTextBox.Valor = pagamento.ValorServicos;
            valorDeducoesTextBox.Valor = pagamento.ValorDeducoes;
        }

        /// <summary>
        /// The export is limited to the ids currently filtered in the grid (GetIdsFiltrados). This
        /// export and the cooperative one use the same ExportacaoPagamentos type and differ only in
        /// Funcao and caption.
        /// </summary>
        void exportacaoContribuinteIndividualCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarExportacaoForm())
            {
                form.Modulo = Modulo.FolhaPagamento;
                form.Funcao = "PagtoContribuinteIndividualExp";
                form.Controle = this;
                form.Text = "Exportação de pagamentos de contribuinte individual";
                form.ExportacaoType = typeof(ExportacaoPagamentos);

                var filtro = new PagtoTerceiroFiltro { IdsPagamentos = GetIdsFiltrados() };
                form.Filtro = filtro;

                form.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// ExecutarImportacaoRemota is OR-ed with the automated test setting, so that setting can
        /// switch remote import on but never off. The application refreshes only when the dialog
        /// reports imported records.
        /// </summary>
        void importacaoContribuinteIndividualCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarImportacaoForm())
            {
                form.Modulo = Modulo.FolhaPagamento;
                form.Funcao = "PagtoContribuinteIndividualImp";
                form.Controle = this;
                form.ImportacaoType = typeof(ImportacaoContribuinteIndividual);
                form.Text = "Importação de pagamentos de contribuinte individual";
                // Remote import is forced on under the automated test configuration and otherwise
                // keeps the dialog's own default.
                form.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;

                form.ShowDialog(FindForm());

                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        /// <summary>
        /// Same pattern as the contributor export, but it uses the ExportacaoProdutorRural exporter
        /// type.
        /// </summary>
        void exportacaoProdutorRuralCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarExportacaoForm())
            {
                form.Modulo = Modulo.FolhaPagamento;
                form.Funcao = "PagtoProdutorRuralExp";
                form.Controle = this;
                form.Text = "Exportação de pagamentos de produtor rural";
                form.ExportacaoType = typeof(ExportacaoProdutorRural);

                var filtro = new PagtoTerceiroFiltro { IdsPagamentos = GetIdsFiltrados() };
                form.Filtro = filtro;

                form.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Same flow as the contributor import, with ImportacaoProdutorRural as the importer type.
        /// </summary>
        void importacaoProdutorRuralCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarImportacaoForm())
            {
                form.Modulo = Modulo.FolhaPagamento;
                form.Funcao = "PagtoProdutorRuralImp";
                form.Controle = this;
                form.ImportacaoType = typeof(ImportacaoProdutorRural);
                form.Text = "Importação de pagamentos de produtor rural";
                form.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;

                form.ShowDialog(FindForm());

                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        /// <summary>
        /// Reuses ExportacaoPagamentos; only Funcao and the caption distinguish it from the
        /// contributor export.
        /// </summary>
        void exportacaoCooperativaTrabalhoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarExportacaoForm())
            {
                form.Modulo = Modulo.FolhaPagamento;
                form.Funcao = "PagtoCooperativaTrabalhoExp";
                form.Controle = this;
                form.Text = "Exportação de pagamentos de cooperativa de trabalho";
                form.ExportacaoType = typeof(ExportacaoPagamentos);

                var filtro = new PagtoTerceiroFiltro { IdsPagamentos = GetIdsFiltrados() };
                form.Filtro = filtro;

                form.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Same flow as the other imports, with ImportacaoCooperativaTrabalho as the importer type.
        /// </summary>
        void importacaoCooperativaTrabalhoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarImportacaoForm())
            {
                form.Modulo = Modulo.FolhaPagamento;
                form.Funcao = "PagtoCooperativaTrabalhoImp";
                form.Controle = this;
                form.ImportacaoType = typeof(ImportacaoCooperativaTrabalho);
                form.Text = "Importação de pagamentos de cooperativa de trabalho";
                form.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;

                form.ShowDialog(FindForm());

                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        /// <summary>
        /// Window updates are locked while visibility and Enabled change, and unlocked only at the
        /// end.
        /// </summary>
        void ExibeUserControl(TipoTerceiro tipoTerceiro)
        {
            Win32.LockWindowUpdate(this);

            // The cooperative control uses HasFlag against the set of cooperative types, whereas
            // the other two controls use equality tests on the type.
            cooperativaUserControl.Enabled =
                cooperativaUserControl.Visible = (Terceiro.TiposTerceirosCooperativasTrabalho.HasFlag(tipoTerceiro));

            bool exibeContribIndiv = tipoTerceiro == TipoTerceiro.ContribuinteIndividual ||
                                     tipoTerceiro == TipoTerceiro.OutrasEmpresas ||
                                     tipoTerceiro == TipoTerceiro.EventoDesportivo;

            contribIndivUserControl.Visible = exibeContribIndiv;
            contribIndivUserControl.Enabled = exibeContribIndiv;

            produtorRuralUserControl.Enabled =
                produtorRuralUserControl.Visible = (tipoTerceiro == TipoTerceiro.ProdutorRural);

            // Note values depend on the form's TipoTerceiro, not on the tipoTerceiro argument.
            // Callers should update TipoTerceiro first, as AtualizaTipoTerceiro does.
            AtualizaControlesNotaFiscal();

            Win32.UnlockWindowUpdate();
        }

        /// <summary>
        /// An invalid form returns silently. Otherwise the editor recovers the form into its
        /// records, extra fields are collected and passed to Grava, and a new inclusion starts.
        /// </summary>
        void okButton_Click(object sender, EventArgs e)
        {
            if (!formValidator.IsValid)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                Editor.Recupera();

                VinculoIEx dadosExtra = CamposExtra.RecuperaDadosExtra();

                // OnRegistrosGravados casts e.Tag to VinculoIEx, so the extra data passed here is
                // what it expects to find.
                Editor.Grava(dadosExtra);

                Editor.OnInclusao();
            }
            finally
            {
                // Restored in finally so a failed save does not leave the wait cursor; the
                // exception still propagates.
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// The submenu is rebuilt on every selection: it is cleared first so items are not
        /// duplicated, filled by the grid, then bound to grid commands.
        /// </summary>
        void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            exibirConfigurarListaMenuItem.MenuItems.Clear();

            wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);

            radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
        }

        void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Made first: choosing the tree's root (SetPeriodo) reapplies the filter.
            CriaFiltro(e);

            // The lock period supplies the window of dates that the tree view shows.
            var intervalo = Editor.PagtoTerceiroBiz.LePeriodoMovimentacaoBloqueio();
            treeView.SetPeriodo(intervalo.InicioVisualizacao, intervalo.TerminoVisualizacao);

            var periodos = Editor.FilialBiz.GetPeriodosEmpresarial();
            treeView.PeriodosEmpresarial = periodos;

            // With null Nodes the lifted comparison is false, so nothing is expanded.
            if (treeView.Nodes?.Count > 0)
            {
                treeView.Nodes[0].Expand();
            }

            treeView.Select();

            // After the company loads, the form starts in inclusion mode with an empty record.
            Editor.OnInclusao();
        }

        /// <summary>
        /// Only the first saved record drives the extra-field save and the filter update. The grid
        /// is reloaded even when no record came back.
        /// </summary>
        void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            if (e.Registros.Count > 0)
            {
                var pagtoTerceiro = (PagtoTerceiro)e.Registros[0].Editado;
                CamposExtra.GravaDadosExtra((VinculoIEx)e.Tag, pagtoTerceiro.Id);

                filtroHelper.AtualizaRegistros<PagtoTerceiro>(x => x.Id, pagtoTerceiro);
            }

            Editor.ReloadGridPagamentos();

            wkGrid.Reload();
        }

        /// <summary>
        /// Each removed record is read from Inicial, its state before editing, so its stored Id is
        /// the one notified and dropped from the filter.
        /// </summary>
        void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            foreach (Registro item in e.Registros)
            {
                var pagtoCooperativa = (PagtoTerceiro)item.Inicial;

                CamposExtra.NotificaExclusaoOrigem(pagtoCooperativa.Id);

                filtroHelper.ExcluiRegistro<PagtoTerceiro>(x => x.Id, pagtoCooperativa);
            }
        }

        /// <summary>
        /// Resolves ids into display text per column. A missing branch, third party or document
        /// shows a red message. A missing department leaves the cell text as it was. A zero or
        /// missing cost centre gives an empty string.
        /// </summary>
        void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var pagamento = (PagtoTerceiro)e.DataSource;

            if (e.Column == filialGridColumn)
            {
                Filial filial = Editor.LeFilial((ushort)pagamento.IdFilial);

                if (filial != null)
                {
                    e.Style.Text = filial.Identificacao;
                }
                else
                {
                    e.Style.Text = "Filial não encontrada";
                    e.Style.TextColor = Color.Red;
                }
            }
            else if (e.Column == centroCustoGridColumn)
            {
                CentroCusto centroCusto = pagamento.IdCentroCusto != 0 ? centroCustoTextBox.CentroCustoBiz.Le(pagamento.IdCentroCusto) : null;
                e.Style.Text = (centroCusto != null) ? centroCusto.Descricao : string.Empty;
            }
            else if (e.Column == terceiroGridColumn)
            {
                TerceiroBase terceiro = Editor.LeTerceiro(pagamento.IdTerceiro);

                if (terceiro != null)
                {
                    e.Style.Text = terceiro.Nome;
                }
                else
                {
                    e.Style.Text = "Terceiro não encontrado";
                    e.Style.TextColor = Color.Red;
                }
            }
            else if (e.Column == documentoGridColumn)
            {
                // Document id 0 means no document, and the cell keeps its default text instead of
                // an error.
                if (pagamento.IdDocumento != 0)
                {
                    Documento documento = Editor.LeDocumento(pagamento.IdDocumento);

                    if (documento != null)
                    {
                        e.Style.Text = documento.Descricao;
                    }
                    else
                    {
                        e.Style.Text = "Documento não encontrado";
                        e.Style.TextColor = Color.Red;
                    }
                }
            }
            else if (e.Column == departamentoGridColumn)
            {
                Departamento departamento = Editor.LeDepartamento(pagamento.IdDepartamento);

                if (departamento != null)
                {
                    e.Style.Text = departamento.Descricao;
                }
            }
        }

        /// <summary>
        /// Does nothing while a record is being shown. Otherwise it enables the visible control
        /// when the required fields are set. It rebuilds the suggestion only when those fields are
        /// set and the caller saw a real change. The edited payment is then handed to the visible
        /// control.
        /// </summary>
        void SetaSugestaoPagtoUserControl(bool preencherPagtoEdicao)
        {
            if (mostrandoRegistro) return;

            Win32.LockWindowUpdate(this);

            var pagamento = PagtoTerceiroEditado;
            bool camposObrigatoriosPreenchidos = CamposObrigatoriosPreenchidos();

            if (cooperativaUserControl.Visible)
            {
                cooperativaUserControl.Enabled = camposObrigatoriosPreenchidos;
            }
            else if (contribIndivUserControl.Visible)
            {
                contribIndivUserControl.Enabled = camposObrigatoriosPreenchidos;
            }
            else if (produtorRuralUserControl.Visible)
            {
                produtorRuralUserControl.Enabled = camposObrigatoriosPreenchidos;
            }

            if (camposObrigatoriosPreenchidos && preencherPagtoEdicao)
            {
                PreenchePagtoEdicao(pagamento);
            }

            // Each branch also checks the payment's subclass. A visible control whose type does
            // not match the payment receives nothing.
            if (cooperativaUserControl.Visible && pagamento is PagtoTerceiroCooperativa)
            {
                // The INSS base for cooperatives is recalculated on every call, even when the
                // suggestion itself is not refilled.
                CalculaSugestaoINSSBaseCooperativa(pagamento);

                if (camposObrigatoriosPreenchidos && preencherPagtoEdicao)
                {
                    cooperativaUserControl.SetaSugestaoPagtoTerceiroCooperativa(pagamento);
                }

                cooperativaUserControl.PagtoTerceiroEditado = pagamento;
            }
            else if (contribIndivUserControl.Visible && (pagamento is PagtoTerceiroContribIndiv 
                    || pagamento is PagtoTerceiroOutrasEmpresas   
                    || pagamento is PagtoTerceiroEventoDesportivo))
            {
                if (camposObrigatoriosPreenchidos && preencherPagtoEdicao)
                {
                    contribIndivUserControl.SetaSugestaoPagtoTerceiroContribIndiv(pagamento);
                }

                contribIndivUserControl.PagtoTerceiroEditado = pagamento;
            }
            else if (produtorRuralUserControl.Visible && pagamento is PagtoTerceiroProdutorRural)
            {
                if (camposObrigatoriosPreenchidos && preencherPagtoEdicao)
                {
                    produtorRuralUserControl.SetaSugestaoPagtoTerceiroProdutorRural(pagamento);
                }

                produtorRuralUserControl.PagtoTerceiroEditado = pagamento;
            }

            Win32.UnlockWindowUpdate();
        }

        /// <summary>
        /// All six must be set. For example, a gross value of 0 keeps the user controls disabled
        /// even with every id and date filled.
        /// </summary>
        bool CamposObrigatoriosPreenchidos()
        {
            return (filialTextBox.IdFilial != 0
                    && terceiroTextBox.IdTerceiro != 0
                    && documentoTextBox.IdDocumento != 0
                    && dataEmissaoTextBox.Data != DateTime.MinValue
                    && dataPagamentoTextBox.Data != DateTime.MinValue
                    && valorBrutoTextBox.Valor != 0);
        }

        void terceiroTextBox_RegistroChanged(object sender, EventArgs e)
        {
            AtualizaTipoTerceiro(terceiroTextBox.IdTerceiro);

            // Stays Nenhum when no third party is chosen. The user controls are then left as they
            // were, and only the days-worked fields are hidden.
            TipoTerceiro tipoTerceiro = TipoTerceiro.Nenhum;

            if (terceiroTextBox.IdTerceiro != 0)
            {
                tipoTerceiro = terceiroTextBox.TerceiroSelecionado.GetTipoTerceiro();

                ExibeUserControl(tipoTerceiro);

                var pagamento = PagtoTerceiroEditado;
                PagtoTerceiro pagamentoAnterior = null;
                ContribuinteIndividual contribuinte = null;

                // When the chosen third party needs a different payment subclass, a new object is
                // created and handed to its control. The previous object is kept in
                // pagamentoAnterior so its common fields can be copied.
                if (tipoTerceiro == TipoTerceiro.ContribuinteIndividual)
                {
                    contribuinte = terceiroTextBox.TerceiroSelecionado as ContribuinteIndividual;

                    if (!(pagamento is PagtoTerceiroContribIndiv))
                    {
                        pagamentoAnterior = pagamento;

                        pagamento = new PagtoTerceiroContribIndiv();

                        contribIndivUserControl.PagtoTerceiroEditado = pagamento;
                    }
                }
                else if (tipoTerceiro == TipoTerceiro.EventoDesportivo
                    && !(pagamento is PagtoTerceiroEventoDesportivo))
                {
                    pagamentoAnterior = pagamento;

                    pagamento = new PagtoTerceiroEventoDesportivo();

                    contribIndivUserControl.PagtoTerceiroEditado = pagamento;
                }
                else if (tipoTerceiro == TipoTerceiro.OutrasEmpresas
                    && !(pagamento is PagtoTerceiroOutrasEmpresas))
                {
                    pagamentoAnterior = pagamento;

                    pagamento = new PagtoTerceiroOutrasEmpresas();

                    contribIndivUserControl.PagtoTerceiroEditado = pagamento;
                }
                else if (Terceiro.TiposTerceirosCooperativasTrabalho.HasFlag(tipoTerceiro)
                    && !(pagamento is PagtoTerceiroCooperativa))
                {
                    pagamentoAnterior = pagamento;

                    pagamento = new PagtoTerceiroCooperativa();

                    cooperativaUserControl.PagtoTerceiroEditado = pagamento;
                }
                else if (tipoTerceiro == TipoTerceiro.ProdutorRural)
                {
                    indicativoeSocialTextBox.Enabled = true;

                    if (!(pagamento is PagtoTerceiroProdutorRural))
                    {
                        pagamentoAnterior = pagamento;

                        pagamento = new PagtoTerceiroProdutorRural();

                        produtorRuralUserControl.PagtoTerceiroEditado = pagamento;
                    }
                }

                // The department is editable only for individual contributors; for every other
                // type it is disabled and cleared.
                HabilitaDepartamento(tipoTerceiro == TipoTerceiro.ContribuinteIndividual);

                // After a swap, the editor's record type and the selected record's Editado point
                // to the new object. Common fields are then copied from the old one; IdTerceiro is
                // not copied and is set below.
                if (pagamentoAnterior != null)
                {
                    Editor.RegistroType = pagamento.GetType();

                    Editor.Selecionados[0].Editado = pagamento;

                    pagamento.Id = pagamentoAnterior.Id;
                    pagamento.IdFilial = pagamentoAnterior.IdFilial;
                    pagamento.IdCentroCusto = pagamentoAnterior.IdCentroCusto;
                    pagamento.IdDocumento = pagamentoAnterior.IdDocumento;
                    pagamento.DataEmissao = pagamentoAnterior.DataEmissao;
                    pagamento.DataPagamento = pagamentoAnterior.DataPagamento;
                    pagamento.ValorBruto = pagamentoAnterior.ValorBruto;
                    pagamento.IdDepartamento = pagamentoAnterior.IdDepartamento;
                }

                // In inclusion, the department is prefilled from the contributor's registration
                // while the payment still holds its previous third-party id.
                if (Editor.EmInclusao
                    && pagamento.IdTerceiro != terceiroTextBox.IdTerceiro
                    && tipoTerceiro == TipoTerceiro.ContribuinteIndividual
                    && contribuinte != null)
                {
                    // Setar departamento
                    departamentoTextBox.IdDepartamento = contribuinte.IdDepartamento;
                }

                // AtualizaTipoTerceiro has already set editadoIdTerceiro to the new id, so this
                // compares it with the payment's old id. For example, if the payment had 5 and 7
                // is chosen, 7 != 5 and the suggestion is refilled.
                bool terceiroAlterado = editadoIdTerceiro != pagamento.IdTerceiro;

                pagamento.IdTerceiro = terceiroTextBox.IdTerceiro;

                // contribuinte is non-null only from the ContribuinteIndividual branch, where
                // pagamento became a PagtoTerceiroContribIndiv, so these casts hold.
                if (contribuinte != null)
                {
                    ((PagtoTerceiroContribIndiv)pagamento).TipoContribuinte = contribuinte.TipoContribuinteIndividual;
                    ((PagtoTerceiroContribIndiv)pagamento).TipoCategoriaeSocial = contribuinte.CategoriaeSocial;
                }

                SetaSugestaoPagtoUserControl(terceiroAlterado);

                // The baseline moves only after the suggestion ran, so the next change is measured
                // from this third party.
                editadoIdTerceiro = pagamento.IdTerceiro;
            }

            diasTrabalhadosLabel.Visible = (tipoTerceiro == TipoTerceiro.ContribuinteIndividual);
            diasTrabalhadosTextBox.Visible = (tipoTerceiro == TipoTerceiro.ContribuinteIndividual);

        }

        /// <summary>
        /// Disabling also clears the box, so a hidden department value is not saved with the
        /// payment.
        /// </summary>
        void HabilitaDepartamento(bool habilitar)
        {
            departamentoTextBox.Enabled = habilitar;

            if (!habilitar)
            {
                departamentoTextBox.Clear();
            }
        }

        /// <summary>
        /// Document id 0 is ignored. Otherwise the id is written to the payment and the suggestion
        /// is refilled only if it differs from the baseline. Choosing document 3 twice refills once
        /// and then only updates enablement.
        /// </summary>
        void documentoTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (documentoTextBox.IdDocumento != 0)
            {
                PagtoTerceiroEditado.IdDocumento = documentoTextBox.IdDocumento;

                bool valorAlterado = editadoIdDocumento != PagtoTerceiroEditado.IdDocumento;

                SetaSugestaoPagtoUserControl(valorAlterado);

                editadoIdDocumento = PagtoTerceiroEditado.IdDocumento;
            }
        }

        /// <summary>
        /// Same pattern as the document handler: branch 0 is ignored, and a change such as 1 to 2
        /// refills the suggestion before the baseline moves.
        /// </summary>
        void filialTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (filialTextBox.IdFilial != 0)
            {
                PagtoTerceiroEditado.IdFilial = filialTextBox.IdFilial;

                bool valorAlterado = editadoIdFilial != PagtoTerceiroEditado.IdFilial;

                SetaSugestaoPagtoUserControl(valorAlterado);

                editadoIdFilial = PagtoTerceiroEditado.IdFilial;
            }
        }

        /// <summary>
        /// The department id is narrowed to ushort to match the payment's IdDepartamento before
        /// being compared with the baseline.
        /// </summary>
        void departamentoTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (departamentoTextBox.IdDepartamento != 0)
            {
                PagtoTerceiroEditado.IdDepartamento = (ushort)departamentoTextBox.IdDepartamento;

                bool valorAlterado = editadoIdDepartamento != PagtoTerceiroEditado.IdDepartamento;

                SetaSugestaoPagtoUserControl(valorAlterado);

                editadoIdDepartamento = PagtoTerceiroEditado.IdDepartamento;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for an empty date and is ignored. Any other emission date
        /// refills the suggestion only when it differs from editadoDataEmissao.
        /// </summary>
        void dataEmissaoTextBox_DataChanged(object sender, EventArgs e)
        {
            if (dataEmissaoTextBox.Data != DateTime.MinValue)
            {
                PagtoTerceiroEditado.DataEmissao = dataEmissaoTextBox.Data;

                bool valorAlterado = editadoDataEmissao != PagtoTerceiroEditado.DataEmissao;

                SetaSugestaoPagtoUserControl(valorAlterado);

                editadoDataEmissao = PagtoTerceiroEditado.DataEmissao;
            }
        }
    }
}
