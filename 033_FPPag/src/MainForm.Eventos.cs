/*
 * Handles the events of a form that lists and edits payments to third parties. Tree selections (a
 * year, a month, a day or the root) become a date range, clamped to the viewing period read from
 * the business layer, which reloads the grid and reapplies the current filter. Edits to gross,
 * materials, services and deduction values flow through leave handlers that check the amounts
 * against each other, store them on the cooperative payment and refresh the payment suggestion.
 * Custom validators check emission and payment dates against per-third-party limits, the movement
 * period and the lock month, and block duplicate new payments. The filter helper built per company
 * drives filtering, the ids used for export, and the tree refresh.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Folha;
using WK.Radar.Windows;
using WK.Windows;

namespace FPPag
{
    sealed partial class MainForm : RadarMainForm
    {
        #region Events
        #region Designer

        private void dataPagamentoTextBox_DataChanged(object sender, EventArgs e)
        {
            // An unset date arrives as DateTime.MinValue; it is ignored so it never overwrites the
            // stored payment date.
            if (dataPagamentoTextBox.Data == DateTime.MinValue)
                return;

            PagtoTerceiroEditado.DataPagamento = dataPagamentoTextBox.Data;

            // The date is compared with the last one handled here, not with the record, so a leave
            // or redisplay with the same date reports no change.
            var hasChanged = editadoDataPagamento != PagtoTerceiroEditado.DataPagamento;

            SetaSugestaoPagtoUserControl(hasChanged);

            // Stored after the suggestion call, so the next event compares against this date.
            editadoDataPagamento = PagtoTerceiroEditado.DataPagamento;
        }

        private void PreenchePagtoEdicao(WK.Radar.Folha.Objetos.PagtoTerceiro pagto)
        {
            this.Editor.PagtoTerceiroBiz.PreenchePagtoEdicao(pagto);
        }

        private void treeView_SelecionouAno(object sender, WK.Windows.Forms.AnoSelecionadoEventArgs e)
        {
            // Each tree handler wraps the reload in BeginUpdate/EndUpdate so the grid does not
            // repaint for every row.
            wkGrid.GridControl.BeginUpdate();

            WK.Radar.Objetos.PeriodoMovimentacaoBloqueio bl = Editor.PagtoTerceiroBiz.LePeriodoMovimentacaoBloqueio();

            DateTime dtInicio = new DateTime(e.Ano, 1, 1);
            DateTime dtFinal = new DateTime(e.Ano, 12, 31);

            // The chosen year is narrowed to the viewing period only where that period starts or
            // ends inside the same year. If viewing starts on a day after 1 January of that year,
            // that day becomes the start; if it starts in an earlier year, 1 January stays.
            if (bl.InicioVisualizacao.Ano == e.Ano)
            {
                if (bl.InicioVisualizacao.DataInicial > dtInicio)
                    dtInicio = bl.InicioVisualizacao.DataInicial;
            }
            if (bl.TerminoVisualizacao.Ano == e.Ano)
            {
                if (bl.TerminoVisualizacao.DataFinal < dtFinal)
                    dtFinal = bl.TerminoVisualizacao.DataFinal;
            }

            Editor.MostraPagamentos(dtInicio, dtFinal);
            AtualizaTreeView();
            wkGrid.GridControl.EndUpdate();
        }

        private void treeView_SelecionouData(object sender, WK.Windows.Forms.DataSelecionadaEventArgs e)
        {
            wkGrid.GridControl.BeginUpdate();
            // A single day is shown by using it as both start and end of the range.
            Editor.MostraPagamentos(e.Data, e.Data);
            AtualizaTreeView();
            wkGrid.GridControl.EndUpdate();
        }

        private void treeView_SelecionouMesAno(object sender, WK.Windows.Forms.MesAnoSelecionadoEventArgs e)
        {
            wkGrid.GridControl.BeginUpdate();
            Editor.MostraPagamentos(e.MesAno.DataInicial, e.MesAno.DataFinal);
            AtualizaTreeView();
            wkGrid.GridControl.EndUpdate();
        }

        private void treeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
        {
            wkGrid.GridControl.BeginUpdate();

            WK.Radar.Objetos.PeriodoMovimentacaoBloqueio periodo = Editor.PagtoTerceiroBiz.LePeriodoMovimentacaoBloqueio();
            // The root node shows the whole viewing period, from the first day of its start month
            // to the last day of its end month.
            Editor.MostraPagamentos(periodo.InicioVisualizacao.DataInicial, periodo.TerminoVisualizacao.DataFinal);

            AtualizaTreeView();
            wkGrid.GridControl.EndUpdate();
        }

        private void valorBrutoTextBox_Leave(object sender, EventArgs e)
        {
            SugereValoresServico();
        }

        /// <summary>
        /// Pushes the typed gross value into the edited payment, recomputes the services value for
        /// cooperatives and refreshes the suggestion, reporting a change only when the gross
        /// differs from the last value handled.
        /// </summary>
        private void SugereValoresServico()
        {
            //quando não há valor digitado no campo, significa que esta desmarcado
            if (valorBrutoTextBox.Valor == 0)
                return;

            PagtoTerceiroEditado.ValorBruto = valorBrutoTextBox.Valor;

            var hasChanged = editadoValorBruto != PagtoTerceiroEditado.ValorBruto;

            // For cooperatives AtualizaValorServicos already refreshes the suggestion with a
            // forced change; the next call then passes the real change flag.
            AtualizaValorServicos();
            SetaSugestaoPagtoUserControl(hasChanged);

            editadoValorBruto = PagtoTerceiroEditado.ValorBruto;

            // Moves focus to the next tab stop after the gross field, forward and into nested
            // controls, without wrapping to the first control.
            this.SelectNextControl(this.valorBrutoTextBox, true, true, true, false);
        }

        private void dataEmissaoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            // Only individual-contributor payments have a per-third-party earliest emission date;
            // ValidaDataEmissao returns it through dataInicial for the message, and failing this
            // check skips the period checks.
            if (Editor.Selecionados[0].Editado is WK.Radar.Folha.Objetos.PagtoTerceiroContribIndiv &&
                !Editor.ValidaDataEmissao(terceiroTextBox.IdTerceiro, dataEmissaoTextBox.Data, out var dataInicial))
            {
                e.IsValid = false;
                e.ErrorMessage = $"A data de emissão não pode ser inferior a {WK.StringHelper.FormatDateTimeToString(dataInicial)}";
                return;
            }

            // validações do período de manipulação
            var periodo = Editor.PagtoTerceiroBiz.LePeriodoMovimentacaoBloqueio();

            // New payments must lie inside the movement period and after the lock month; edited
            // payments are only checked against the lock month. The checks run in sequence and
            // each failure overwrites ErrorMessage, so a date that is both before the start month
            // and inside the lock month shows the lock message.
            if (Editor.EmInclusao)
            {
                if (dataEmissaoTextBox.Data < periodo.InicioMovimentacao.DataInicial)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format
                    (
                        "Data de emissão deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).",
                        periodo.InicioMovimentacao.ToString()
                    );
                }

                if (dataEmissaoTextBox.Data > periodo.TerminoMovimentacao.DataFinal)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format
                    (
                        "Data de emissão deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).",
                        periodo.TerminoMovimentacao.ToString()
                    );
                }

                // The comparison is inclusive: a date on the last day of the lock month is
                // rejected.
                if (dataEmissaoTextBox.Data <= periodo.BloquearAte.DataFinal)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format
                    (
                        "Data de emissão deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                        periodo.BloquearAte.ToString()
                    );
                }
            }
            else if (dataEmissaoTextBox.Data <= periodo.BloquearAte.DataFinal)
            {
                e.IsValid = false;
                e.ErrorMessage = string.Format
                (
                    "Não é permitido alterar pagamentos com data de emissão menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                    periodo.BloquearAte.ToString()
                );
            }
        }

        private void dataPagamentoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            // For other payment types the handler returns without touching e, leaving IsValid as
            // the event args hold it.
            if (!(Editor.Selecionados[0].Editado is WK.Radar.Folha.Objetos.PagtoTerceiroContribIndiv))
                return;

            if (!Editor.ValidaDataPagamento(terceiroTextBox.IdTerceiro, dataPagamentoTextBox.Data, out var dataInicial))
            {
                e.IsValid = false;
                e.ErrorMessage = $"A data de pagamento não pode ser inferior a {WK.StringHelper.FormatDateTimeToString(dataInicial)}";
            }
        }

        /// <summary>
        /// Suggests the INSS base as services minus deductions, for example 700 − 100 = 600, but
        /// leaves a base the user has already changed by hand.
        /// </summary>
        private void CalculaSugestaoINSSBaseCooperativa(WK.Radar.Folha.Objetos.PagtoTerceiro pagto)
        {
            if (TipoTerceiro == WK.Radar.Objetos.TipoTerceiro.CooperativaTrabalho && !pagto.INSSBase.Alterado)
                pagto.INSSBase.Vlr = PagtoTerceiroCooperativa.ValorServicos - PagtoTerceiroCooperativa.ValorDeducoes;
        }

        /// <summary>
        /// Services are derived as gross minus materials/equipment, for example 1000 − 300 = 700;
        /// with a zero gross the result is 0 rather than a negative value. Only cooperatives with a
        /// loaded cooperative payment are affected.
        /// </summary>
        private void AtualizaValorServicos()
        {
            if (TipoTerceiro != WK.Radar.Objetos.TipoTerceiro.CooperativaTrabalho)
                return;

            if (PagtoTerceiroCooperativa == null)
                return;

            var novoValorServicos = default(decimal);

            if (PagtoTerceiroCooperativa.ValorBruto != 0)
                novoValorServicos = PagtoTerceiroCooperativa.ValorBruto - valorMateriaisEquipamentosTextBox.Valor;

            // Both the text box and the object get the new value so the screen and the record stay
            // equal.
            valorServicosTextBox.Valor = novoValorServicos;
            PagtoTerceiroCooperativa.ValorServicos = novoValorServicos;
            SetaSugestaoPagtoUserControl(true);
        }

        private void valorMateriaisEquipamentosTextBox_Leave(object sender, EventArgs e)
        {
            if (PagtoTerceiroCooperativa == null)
                return;

            // In inclusion each step is guarded: materials must not exceed gross, services are
            // then recomputed, and materials are stored only if materials plus services do not
            // exceed gross. In editing the values are recomputed and stored without message boxes.
            if (Editor.EmInclusao)
            {
                if (ValidaMateriaisEquipamentos())
                {
                    AtualizaValorServicos();
                    // The text box that lost focus gets focus back if the sum check fails.
                    if (ValidaSomaValoresMateriaisServicos(sender as WK.Windows.Forms.WKTextBox))
                        AtualizaValorMateriaisEquipamentos();
                }
            }
            else
            {
                AtualizaValorServicos();
                AtualizaValorMateriaisEquipamentos();
            }
        }

        private void AtualizaValorMateriaisEquipamentos()
        {
            // The changed flag is sticky: once set it stays set. It is computed before the new
            // value is stored, because after the assignment the comparison would always be equal;
            // in inclusion it is never set.
            if (!ValorMateriaisAlterado)
                ValorMateriaisAlterado = !Editor.EmInclusao && PagtoTerceiroCooperativa.ValorMateriaisEquipamentos != valorMateriaisEquipamentosTextBox.Valor;

            PagtoTerceiroCooperativa.ValorMateriaisEquipamentos = valorMateriaisEquipamentosTextBox.Valor;

            // Repaints the fields so that hand-changed values show in blue.
            VerificaAlteracoes();
        }

        private void valorServicosTextBox_Leave(object sender, EventArgs e)
        {
            if (PagtoTerceiroCooperativa == null)
                return;

            if (Editor.EmInclusao)
            {
                // In inclusion services must not exceed gross before being stored; the full note
                // check then runs, and the suggestion is refreshed only if materials, services,
                // deductions and their sum all pass.
                if (ValidaServicos())
                {
                    PagtoTerceiroCooperativa.ValorServicos = valorServicosTextBox.Valor;
                    if (ValidaValoresNota(sender as WK.Windows.Forms.WKTextBox))
                        SetaSugestaoPagtoUserControl(true);
                }
            }
            else
            {
                PagtoTerceiroCooperativa.ValorServicos = valorServicosTextBox.Valor;
                SetaSugestaoPagtoUserControl(true);
            }
        }

        private void valorDeducoesTextBox_Leave(object sender, EventArgs e)
        {
            if (PagtoTerceiroCooperativa == null)
                return;

            // Deductions are checked only against the services text box, so they are accepted up
            // to the current services value.
            if (Editor.EmInclusao)
            {
                if (ValidaDeducoes())
                {
                    AtualizaValorDeducoes();
                    SetaSugestaoPagtoUserControl(true);
                }
            }
            else
            {
                AtualizaValorDeducoes();
                SetaSugestaoPagtoUserControl(true);
            }
        }

        private void AtualizaValorDeducoes()
        {
            // Same sticky rule as for materials: set only when editing and the typed value differs
            // from the stored one, and evaluated before the store.
            if (!ValorDeducoesAlterado)
                ValorDeducoesAlterado = !Editor.EmInclusao && PagtoTerceiroCooperativa.ValorDeducoes != valorDeducoesTextBox.Valor;

            PagtoTerceiroCooperativa.ValorDeducoes = valorDeducoesTextBox.Valor;

            VerificaAlteracoes();
        }

        private void VerificaAlteracoes()
        {
            this.valorMateriaisEquipamentosTextBox.ForeColor = ValorMateriaisAlterado ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
            this.valorDeducoesTextBox.ForeColor = ValorDeducoesAlterado ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, so only one warning is shown
        /// and focus goes to that field.
        /// </summary>
        private bool ValidaValoresNota(WK.Windows.Forms.WKTextBox sender)
        {
            if (!ValidaMateriaisEquipamentos())
                return false;

            if (!ValidaServicos())
                return false;

            if (!ValidaDeducoes())
                return false;

            if (!ValidaSomaValoresMateriaisServicos(sender))
                return false;

            return true;
        }

        /// <summary>
        /// Materials 300 plus services 800 give 1100, which fails against a gross of 1000.
        /// </summary>
        private bool ValidaSomaValoresMateriaisServicos(WK.Windows.Forms.WKTextBox sender)
        {
            if (!IsSomaValoresMateriaisServicosOk())
            {
                ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox("O valor materiais/equipamentos somado a serviços não pode ser superior ao valor bruto.", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                sender?.Focus();

                return false;
            }

            return true;
        }

        private bool ValidaServicos()
        {
            if (!IsValorServicosOk())
            {
                ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox("O valor serviços não pode ser superior ao valor bruto.", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                this.valorServicosTextBox.Focus();

                return false;
            }

            return true;
        }

        private bool ValidaMateriaisEquipamentos()
        {
            if (!IsValorMateriaisOk())
            {
                ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox("O valor materiais/equipamentos não pode ser superior ao valor bruto.", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                this.valorMateriaisEquipamentosTextBox.Focus();

                return false;
            }

            return true;
        }

        private bool ValidaDeducoes()
        {
            if (!IsValorDeducoesOk())
            {
                ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox("O valor deduções da base de cálculo não pode ser superior ao valor de serviços.", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                this.valorDeducoesTextBox.Focus();

                return false;
            }

            return true;
        }

        private bool IsValorMateriaisOk()
        {
            // With no cooperative payment loaded, the checks for materials, services and the sum
            // pass, so the validators do not block other third-party types.
            return PagtoTerceiroCooperativa == null || valorMateriaisEquipamentosTextBox.Valor <= PagtoTerceiroCooperativa.ValorBruto;
        }

        private void valorMateriaisCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = IsValorMateriaisOk();
        }

        private bool IsValorServicosOk()
        {
            return PagtoTerceiroCooperativa == null || valorServicosTextBox.Valor <= PagtoTerceiroCooperativa.ValorBruto;
        }

        private void valorServicosCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = IsValorServicosOk();
        }

        private bool IsValorDeducoesOk()
        {
            // Unlike the other checks this one compares two text boxes and needs no cooperative
            // payment.
            return valorDeducoesTextBox.Valor <= valorServicosTextBox.Valor;
        }

        private void valorDeducoesCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = IsValorDeducoesOk();
        }

        private bool IsSomaValoresMateriaisServicosOk()
        {
            return PagtoTerceiroCooperativa == null || valorMateriaisEquipamentosTextBox.Valor + valorServicosTextBox.Valor <= PagtoTerceiroCooperativa.ValorBruto;
        }

        private void somaValoresMateriaisServicosCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = IsSomaValoresMateriaisServicosOk();
        }
        #endregion Designer

        public override Form GetFiltroForm()
        {
            return filtroForm;
        }

        /// <summary>
        /// The filter is rebuilt only when the company changes; for the same company the existing
        /// helper and its form are kept.
        /// </summary>
        private void CriaFiltro(WK.Radar.EmpresaEventArgs e)
        {
            if (filtroHelper != null && filtroHelper.EmpresaAtual.Empresa == e.Empresa.Empresa)
                return;

            // A new helper gets its own OnFiltrar subscription, which routes filtered results into
            // the editor.
            filtroHelper = new WK.Windows.Filtro.FiltroHelper<WK.Radar.Folha.Objetos.PagtoTerceiro>("FiltroPagamentoTerceiro", e.Empresa);
            filtroHelper.OnFiltrar += new WK.Windows.Filtro.FiltroHelper<WK.Radar.Folha.Objetos.PagtoTerceiro>.OnFiltrarEvent(filtroHelper_OnFiltrar);

            //codigo
            filtroHelper.AdicionaCampo(x => x.Codigo)
                .ComDescricao("Código: ")
                .ComControl("pagto_cod")
                .MaskedTextBox("####-######", true);

            //filial
            filtroHelper.AdicionaCampo(x => x.IdFilial)
                .ComDescricao("Filial: ")
                .ComControl("pagto_fil")
                .F4TextBoxSelecaoMultipla<WK.Radar.Objetos.Filial, WK.Radar.Windows.FilialTextBoxSelecaoMultipla>(x => x.Id);

            //centro custo
            filtroHelper.AdicionaCampo(x => x.IdCentroCusto)
                .ComDescricao("Centro de Custo: ")
                .ComControl("pagto_cent")
                .F4TextBoxSelecaoMultipla<WK.Radar.Objetos.CentroCusto, WK.Radar.Windows.CentroCustoTextBoxSelecaoMultipla>(x => x.Id);

            //terceiro
            filtroHelper.AdicionaCampo(x => x.IdTerceiro)
                .ComDescricao("Terceiro: ")
                .ComControl("pagto_terc")
                .TerceiroSelecaoMultipla<WK.Radar.Objetos.TerceiroBase, WK.Radar.Windows.TerceiroTextBoxSelecaoMultipla>(x => x.Id, terceiroTextBox.Filtro);

            //tipo serviço
            filtroHelper.AdicionaCampo(x => x.IdTipoServico)
                .ComDescricao("Tipo de Serviço: ")
                .ComControl("pagto_serv")
                .ItensTabelaESocialSelecaoMultipla<WK.Radar.Objetos.ItemTabelaESocial, WK.Radar.Windows.ItensTabelaESocialTextBoxSelecaoMultipla>(x => x.Id, WK.Radar.Objetos.TipoTabelaESocial.Tipo_de_Servico_para_pessoas_fisicas);

            //documento
            filtroHelper.AdicionaCampo(x => x.IdDocumento)
                .ComDescricao("Documento: ")
                .ComControl("pagto_doc")
                .F4TextBoxSelecaoMultipla<WK.Radar.Objetos.Documento, WK.Radar.Windows.DocumentoTextBoxSelecaoMultipla>(x => x.Id);

            //numero rpa
            filtroHelper.AdicionaCampo(x => x.NumeroRPA)
                .ComDescricao("Número: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Igual)
                .ComControl("pagto_num")
                .NumericTextBox<ulong>();

            //data emissao
            filtroHelper.AdicionaCampo(x => x.DataEmissao)
                .ComDescricao("Emissão: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Igual)
                .ComControl("pagto_emi")
                .DataTextBox(WK.Windows.Forms.TipoDataTextBox.Data);

            //data pagamento
            filtroHelper.AdicionaCampo(x => x.DataPagamento)
                .ComDescricao("Pagamento: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Igual)
                .ComControl("pagto_pag")
                .DataTextBox(WK.Windows.Forms.TipoDataTextBox.Data);

            // indicativo do pagamento (eSocial)
            filtroHelper.AdicionaCampo(x => x.IndicativoPagto)
                .ComDescricao("Indicativo: ")
                .FiltroCustom(OnFiltrarIndicativoPagto)
                .ComControl("pagto_ind")
                .F4TextBox<WK.Radar.Folha.Windows.IndicativoeSocialPagtoTerceiroTextBox>();

            // The filter form is built after all fields are added and is what GetFiltroForm
            // returns.
            filtroForm = filtroHelper.MontarForm("Filtro de Pagamentos",
                WK.Radar.RadarInstalacao.DiretorioAjuda,
                WK.Radar.RadarInstance.Modulo + ".ContextHelp", WK.Windows.Filtro.Enums.TamanhoTelaFiltro.Medio);
        }

        /// <summary>
        /// Keeps only payments of the eSocial type whose indicativo is among the chosen values; an
        /// empty selection matches nothing.
        /// </summary>
        private System.Collections.Generic.IEnumerable<WK.Radar.Folha.Objetos.PagtoTerceiro> OnFiltrarIndicativoPagto(object sender, WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Folha.Objetos.PagtoTerceiro> args)
        {
            var tipos = args.CampoFiltro.Valores.OfType<WK.Radar.Folha.Objetos.TipoIndicativoeSocialPagtoTerceiros>();

            return args.ListaFiltrada.Where(x => x.TipoPagto == WK.Radar.Folha.Objetos.TipoPagtoTerceiro.eSocial && tipos.Contains(x.IndicativoPagto));
        }

        /// <summary>
        /// Replaces the editor's data with the filtered list and shows the filter marker in the
        /// status bar only when at least one field is filtered.
        /// </summary>
        private void filtroHelper_OnFiltrar(object sender, WK.Windows.Filtro.Objetos.OnFiltrarEventArgs<WK.Radar.Folha.Objetos.PagtoTerceiro> args)
        {
            wkGrid.GridControl.BeginUpdate();

            // The filtered items are copied into an ArrayList, the form SetDataSource receives
            // here.
            System.Collections.ArrayList novaLista = new System.Collections.ArrayList(args.ListaFiltrada.ToArray());
            Editor.SetDataSource (novaLista);

            Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();

            wkGrid.Reload();

            wkGrid.GridControl.EndUpdate();

            Editor.OnInclusao();
        }

        /// <summary>
        /// Returns the ids of the payments that pass the current filter; the export uses them to
        /// limit what is exported.
        /// </summary>
        private System.Collections.Generic.List<uint> GetIdsFiltrados()
        {
            return filtroHelper.FiltrarCampos().Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Feeds the editor's current data source, restricted to payment objects, back into the
        /// filter helper and reapplies the filter, so a tree selection keeps the active filter.
        /// filtroHelper must already exist, since it is not null-checked.
        /// </summary>
        private void AtualizaTreeView()
        {
            var lista = (((WK.Windows.Forms.RegistroEditor)Editor).DataSource as System.Collections.IEnumerable).OfType<WK.Radar.Folha.Objetos.PagtoTerceiro>();

            filtroHelper.SetDataSource(lista);
            filtroHelper.FiltrarCampos();

            wkGrid.Reload();
        }

        private void copiarPagamentoCommand_CommandExecute(object sender, EventArgs e)
        {
            // Copying needs a selected, saved payment; nothing happens during inclusion or with an
            // empty selection.
            if (Editor.EmInclusao || Editor.Selecionados.Count == 0)
                return;

            Editor.EditaRegistros(WK.Radar.Folha.Objetos.PagtoTerceiro.CopiaPagamento((WK.Radar.Folha.Objetos.PagtoTerceiro)Editor.Selecionados[0].Editado));

            // Resetting the last gross value makes SugereValoresServico treat any nonzero gross of
            // the copy as changed, so the services value and suggestion are recomputed for it.
            editadoValorBruto = default(decimal);
            SugereValoresServico();

            numeroRPATextBox.Focus();
        }

        private void copiarPagamentoCommand_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
        {
            e.Enabled = !Editor.EmInclusao;
        }

        private void ConfigurarToolBar()
        {
            // The copy icon is appended last, so Count − 1 after the add is its index.
            radarToolBar.ImageList.Images.Add(imageList.Images[0]);
            ToolBarButton separador = new ToolBarButton
            {
                Style = ToolBarButtonStyle.Separator
            };

            // The button is removed before it is inserted at its new position, so it is not in the
            // collection twice.
            radarToolBar.Buttons.Insert(9, separador);
            radarToolBar.Buttons.Remove(copiarPagamentoToolBarButton);
            radarToolBar.Buttons.Insert(10, copiarPagamentoToolBarButton);

            copiarPagamentoToolBarButton.ImageIndex = radarToolBar.ImageList.Images.Count - 1;
        }

        private void lancamentoIgualCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            // Disparado somente em inclusão.
            if (!Editor.EmInclusao)
            {
                e.IsValid = true;
                return;
            }

            // Recupera is called before the edited record is read and compared.
            Editor.Recupera();

            var pagamentoEditado = Editor.Selecionados[0].Editado as WK.Radar.Folha.Objetos.PagtoTerceiro;
            var lancamentos = Editor.PagtoTerceiroBiz.Busca();

            // The new payment is compared with every stored payment from Busca; the first one
            // ConsisteIgual reports as equal fails validation.
            foreach (var pagamento in lancamentos)
            {
                if (pagamentoEditado.ConsisteIgual(pagamento))
                {
                    e.IsValid = false;
                    e.ErrorMessage = "Existe outro pagamento idêntico já cadastrado.";
                    return;
                }
            }

            e.IsValid = true;
        }

        private void exportacaoOutrasEmpresasCommand_CommandExecute(object sender, EventArgs e)
        {
            using (RadarExportacaoForm exportacaoForm = new RadarExportacaoForm())
            {
                exportacaoForm.Modulo = WK.Radar.Modulo.FolhaPagamento;
                exportacaoForm.Funcao = "PagtoOutrasEmpresasExp";
                exportacaoForm.Controle = this;
                exportacaoForm.Text = "Exportação de pagamentos de outras empresas";
                exportacaoForm.ExportacaoType = typeof(WK.Radar.Folha.Windows.ExportacaoPagamentos);

                // The export receives only the ids that pass the current filter.
                WK.Radar.Folha.Objetos.PagtoTerceiroFiltro PagtoTerceiroFiltro = new WK.Radar.Folha.Objetos.PagtoTerceiroFiltro() { IdsPagamentos = this.GetIdsFiltrados() };
                exportacaoForm.Filtro = PagtoTerceiroFiltro;

                exportacaoForm.ShowDialog(this.FindForm());
            }
        }

        private void importacaoOutrasEmpresasCommand_CommandExecute(object sender, EventArgs e)
        {
            using (RadarImportacaoForm importacaoForm = new RadarImportacaoForm())
            {
                importacaoForm.Modulo = WK.Radar.Modulo.FolhaPagamento;
                importacaoForm.Funcao = "PagtoOutrasEmpresasImp";
                importacaoForm.Controle = this;
                importacaoForm.ImportacaoType = typeof(WK.Radar.Folha.Windows.ImportacaoOutrasEmpresas);
                importacaoForm.Text = "Importação de pagamentos de outras empresas";
                importacaoForm.ShowDialog(this.FindForm());

                // The application is refreshed only when the import reports that it brought in
                // records.
                if (importacaoForm.ImportouRegistros)
                    WK.Radar.Windows.RadarWinApp.Current.Atualiza();
            }
        }
        #endregion Events
    }
}
