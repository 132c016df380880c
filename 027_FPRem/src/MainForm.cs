/*
 * Edits the per-month remuneration entries of one employee and works out the INSS contribution for
 * each entry. When a company is opened, OnInicializouEmpresa resets the form. Choosing a terceiro
 * (third party) either loads that terceiro's saved record or starts a new one. OnMostraRegistros
 * copies the record's entries into the shared Remuneracoes list, and competenciasItensEditor_Acao
 * adds, alters or removes entries in that list and rebinds the grid each time. The Leave handlers
 * chain salary, contribution and amount to collect, using remuneracaoInicial to skip unchanged
 * fields. On OK, OnRecuperaRegistros copies the terceiro and the list back into the record before
 * the editor saves.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using WK;
using WK.Windows;

using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

using WK.Radar;
using WK.Radar.Windows;

using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Biz;

namespace FPRem
{
    public partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Rate in percent; CalcularValorContribuicao divides it by 100, so a salary of 1000.00
        /// gives a contribution of 200.00.
        /// </summary>
        private static decimal AliquotaContribuicao = new decimal(20);

        /// <summary>
        /// Snapshot taken in the Editando case of competenciasItensEditor_Acao; the remuneration
        /// and deduction Leave handlers compare against it to skip recalculation when the value did
        /// not change.
        /// </summary>
        private Remuneracao remuneracaoInicial;

        private List<Remuneracao> remuneracoes;
        /// <summary>
        /// Created lazily, so assigning null makes the next read return a fresh empty list rather
        /// than null.
        /// </summary>
        public List<Remuneracao> Remuneracoes
        {
            get { return remuneracoes ?? (remuneracoes = new List<Remuneracao>()); }
            set { remuneracoes = value; }
        }

        /// <summary>
        /// Null unless Editor is a RemuneracaoRegistroEditor; the constructor assigns one, and the
        /// TerceiroBiz, INSSBiz and GetRemuneracao calls depend on that.
        /// </summary>
        public RemuneracaoRegistroEditor RemuneracaoEditor
        {
            get { return Editor as RemuneracaoRegistroEditor; }
        }

        public MainForm()
        {
            // The editor is set before WKInitializeForm, which hands it to the status bar and grid
            // and subscribes to its events.
            RemuneracaoRegistroEditor editor = new RemuneracaoRegistroEditor();
            this.Editor = editor;

            InitializeComponent();
            // Set after InitializeComponent because the designer leaves TipoDadoEdicao null.
            competenciasItensEditor.TipoDadoEdicao = typeof(Remuneracao);
            this.WKInitializeForm();
        }

        public override bool PossuiPermissao()
        {
            // Access is tied to the current company and the payroll module's
            // complementary-remuneration permission.
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.RemuneracaoComplementar));
        }

        private void WKInitializeForm()
        {
            ((RadarRegistroEditor)this.Editor).StatusBar = radarStatusBar;
            // The grid and the status bar share the same editor, so selecting a row in wkGrid
            // drives the editor's record events handled below.
            wkGrid.Editor = Editor;

            Editor.MostraRegistros += new RegistroEventHandler(this.OnMostraRegistros);
            Editor.RecuperaRegistros += new RegistroEventHandler(this.OnRecuperaRegistros);
            Editor.RegistrosExcluidos += new RegistroEventHandler(this.OnRegistrosExcluidos);

            // Command's
            radarCommandList.Grid = wkGrid;
            // These bindings replace the null commands the designer attached to the same menu
            // items.
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);

            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
            this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);

            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);

            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);

            this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);

            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
            // EmptyCommand only; the real entries of this submenu are rebuilt on each Select by
            // exibirConfigurarListaMenuItem_Select.
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
            this.radarCommandList.SetCommand(this.filtroMenuItem, this.radarCommandList.FiltroCommand);

            this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            this.radarToolBar.SobreToolBarButton.Visible = false;
            this.radarToolBar.FiltroToolBarButton.Visible = false;
            this.radarToolBar.LocalizarToolBarButton.Visible = false;

            this.filtroMenuItem.Visible = false;

            // Static event, so the form resets whenever any company is initialised.
            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Calls the base LimpaCampos directly; the override's Editor.OnInclusao is repeated at
            // the end of this method, after the grid reload.
            base.LimpaCampos();

            Remuneracoes.Clear();
            competenciasItensEditor.OnInclusao();

            TerceiroFiltro filtro = new TerceiroFiltro();
            // Restricts terceiro lookup to employees with accounting data.
            filtro.TipoDadosTerceiro = TipoDadosTerceiro.Contabeis; 
            filtro.TipoTerceiro = TipoTerceiro.Empregado;
            terceiroTextBox.Filtro = filtro;

            this.AtualizaGrid();
            base.SetFocusInPrimeiroControle();

            Editor.OnInclusao();
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            base.LimpaCampos();
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record of the event is used; anything else is ignored, as is a record
            // that is not a RemuneracaoTerceiro.
            RemuneracaoTerceiro remuneracao = e.Registros[0].Editado as RemuneracaoTerceiro;

            if (remuneracao == null)
                return;

            remuneracao.IdTerceiro = terceiroTextBox.IdTerceiro;
            // Hands the whole in-memory list to the record, including entries marked Editada in
            // the Alterando case.
            remuneracao.SetRemuneracao(Remuneracoes);
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            RemuneracaoTerceiro remuneracao = e.Registros[0].Editado as RemuneracaoTerceiro;

            if (remuneracao == null)
                return;

            // Setting the id first lets the terceiro box show the chosen terceiro before the
            // entries are loaded.
            terceiroTextBox.IdTerceiro = remuneracao.IdTerceiro;

            Remuneracoes.Clear();
            Remuneracoes.AddRange(remuneracao.GetRemuneracoes());

            competenciasGrid.GridControl.BeginUpdate();
            // ArrayList(ICollection) copies the elements into a new list, so later changes to
            // Remuneracoes only appear once DataSource is reassigned.
            competenciasGrid.DataSource = new ArrayList(Remuneracoes);
            competenciasGrid.Reload();
            competenciasGrid.GridControl.EndUpdate();

            competenciasItensEditor.OnInclusao();
        }

        private void competenciasItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            // The cursor is reset at the end of the method after each handled case.
            Cursor = Cursors.WaitCursor;

            Remuneracao remuneracao = e.ObjetoEmEdicao as Remuneracao;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    if (remuneracao != null)
                        formDataBinderRemuneracao.Mostra(remuneracao);

                    // Taken even when the entry was not shown, so the Leave handlers always have a
                    // snapshot to compare against.
                    remuneracaoInicial = new Remuneracao(remuneracao);

                    // Focus moves to the competence field only when editing was started from a
                    // button, not from the grid.
                    if (e.ControleOrigem as Button != null)
                        ((DataForm)FindForm()).SetFocusIn(competenciaTextBox);
                    break;
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    // Pulls the field values back into the entry through the binder's bound
                    // properties (Competencia, ValorRemuneracao and so on).
                    if (remuneracao != null)
                        formDataBinderRemuneracao.Recupera(remuneracao);
                    break;
                case TipoAcaoItensEditor.Incluindo:
                    try
                    {
                        // Enabled here so that adding a month already present in the list fails
                        // validation.
                        competenciaIgualCustomValidator.Enabled = true;
                        if (formValidatorRemuneracao.IsValid)
                        {
                            Remuneracoes.Add(remuneracao);

                            competenciasGrid.DataSource = Remuneracoes.ToArray();
                            competenciasGrid.Reload();
                            // RowCount is the last row, so the newly appended entry is scrolled
                            // into view.
                            competenciasGrid.GridControl.ScrollCellInView(competenciasGrid.RowCount, 1);

                            competenciasItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException catched)
                    {
                        ((BaseForm)FindForm()).MessageBox(catched.Message, "Não foi possível adicionar a remuneração ", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                    }
                    break;
                case TipoAcaoItensEditor.Alterando:
                    try
                    {
                        // Disabled because the entry being altered still has its own month in the
                        // list and would otherwise always be reported as a duplicate.
                        competenciaIgualCustomValidator.Enabled = false;
                        if (formValidatorRemuneracao.IsValid)
                        {
                            remuneracao.Editada = true;
                            // Replaced by position, using the editor's ItemIndex.
                            Remuneracoes[e.ItemIndex] = remuneracao;

                            competenciasGrid.DataSource = Remuneracoes.ToArray();
                            competenciasGrid.Reload();

                            competenciasItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException catched)
                    {
                        ((BaseForm)FindForm()).MessageBox(catched.Message, "Não foi possível alterar a remuneração ", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                    }
                    break;
                case TipoAcaoItensEditor.Removendo:
                    try
                    {
                        // List.Remove drops the first entry equal to the edited object; a missing
                        // entry leaves the list unchanged.
                        Remuneracoes.Remove(remuneracao);

                        competenciasGrid.DataSource = Remuneracoes.ToArray();
                        competenciasGrid.Reload();
                    }
                    catch (WKConsistenciaException catched)
                    {
                        // The grid is rebound on failure as well, so it keeps showing the list's
                        // actual contents.
                        competenciasGrid.DataSource = Remuneracoes.ToArray();
                        competenciasGrid.Reload();
                        ((BaseForm)FindForm()).MessageBox(catched.Message, "Não foi possível remover a remuneração ", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                    }

                    competenciasItensEditor.OnInclusao();
                    break;
            }

            Cursor = Cursors.Default;
        }

        #region Métodos auxiliares para cálculos de contribuição INSS

        /// <summary>
        /// Chain: salary = remuneration, contribution = 20% of salary clamped with messages, amount
        /// to collect = contribution − deduction. Example: 3000.00 → salary 3000.00 → contribution
        /// 600.00 if within the bounds → with deduction 50.00, amount to collect 550.00.
        /// </summary>
        private void valorRemuneracaoTextBox_Leave(object sender, EventArgs e)
        {
            if (valorRemuneracaoTextBox.Valor == remuneracaoInicial.ValorRemuneracao)
                return;

            this.SugerirSalarioContribuicao(valorRemuneracaoTextBox.Valor);
            this.SugerirValorContribuicao(CalcularValorContribuicaoAjustado(salarioContribuicaoTextBox.Valor, true));
            this.SugerirValorRecolhimento(this.CalcularValorRecolhimento(valorContribuicaoTextBox.Valor, valorDeducaoTextBox.Valor));
        }

        private void SugerirSalarioContribuicao(decimal valorRemuneracao)
        {
            salarioContribuicaoTextBox.Valor = valorRemuneracao;
        }

        private void salarioContribuicaoTextBox_Leave(object sender, EventArgs e)
        {

            // First computed silently, so no bound message appears when the contribution field
            // already holds the clamped value; only when it differs is it recomputed with
            // messages.
            decimal valorContribuicaoAjustado = CalcularValorContribuicaoAjustado(salarioContribuicaoTextBox.Valor, false);
            if (valorContribuicaoTextBox.Valor == valorContribuicaoAjustado)
                return;

            this.SugerirValorContribuicao(CalcularValorContribuicaoAjustado(salarioContribuicaoTextBox.Valor, true));
            this.SugerirValorRecolhimento(this.CalcularValorRecolhimento(valorContribuicaoTextBox.Valor, valorDeducaoTextBox.Valor));
        }

        private decimal CalcularValorContribuicao(decimal salarioContribuicao)
        {
            // Math.Round uses banker's rounding by default: 1234.56 × 20 / 100 = 246.912 → 246.91,
            // and a midpoint such as 0.125 becomes 0.12.
            return Math.Round(salarioContribuicao * AliquotaContribuicao / 100, 2);
        }

        /// <summary>
        /// Clamps the raw contribution between the minimum and maximum from the competence's INSS
        /// table. With no competence entered, both bounds are 0, so any positive value comes back
        /// as 0. A missing table throws out of GetTabelaINSS.
        /// </summary>
        private decimal CalcularValorContribuicaoAjustado(decimal salarioContribuicao, bool mostrarMensagem)
        {
            decimal valorContribuicao = CalcularValorContribuicao(salarioContribuicao);

            decimal valorContribuicaoMinimo = GetContribuicaoMinima();
            if (valorContribuicao < valorContribuicaoMinimo)
            {
                if (mostrarMensagem)
                    MessageBox("Valor de contribuição deve ser maior ou igual a 20% sobre o salário mínimo vigente.");

                return valorContribuicaoMinimo;
            }

            // Checked only after the minimum, so a value below the minimum never reaches this
            // lookup of the table.
            decimal valorContribuicaoMaxima = GetContribuicaoMaxima();
            if (valorContribuicao > valorContribuicaoMaxima)
            {
                if (mostrarMensagem)
                    MessageBox("Valor de contribuição deve ser menor ou igual a 20% sobre o teto previdenciário vigente.");

                return valorContribuicaoMaxima;
            }

            return valorContribuicao;
        }

        private void SugerirValorContribuicao(decimal valorContribuicao)
        {
            valorContribuicaoTextBox.Valor = valorContribuicao;
        }

        private void valorDeducaoTextBox_Leave(object sender, EventArgs e)
        {
            // Compared with the snapshot, so leaving the field unchanged keeps the current amount
            // to collect.
            if (valorDeducaoTextBox.Valor == remuneracaoInicial.ValorDeducao)
                return;

            // A deduction above the contribution is reset to 0 and focus returns to the field; the
            // amount to collect is not recomputed in this path.
            if (valorDeducaoTextBox.Valor > valorContribuicaoTextBox.Valor)
            {
                valorDeducaoTextBox.Valor = 0;
                MessageBox("Valor da dedução deve ser menor ou igual ao valor da contribuição.");
                valorDeducaoTextBox.Focus();
                return;
            }

            this.SugerirValorRecolhimento(this.CalcularValorRecolhimento(valorContribuicaoTextBox.Valor, valorDeducaoTextBox.Valor));
        }

        private decimal CalcularValorRecolhimento(decimal valorContribuicao, decimal valorDeducao)
        {
            // Not clamped; it can be negative if the contribution later drops below an existing
            // deduction.
            return valorContribuicao - valorDeducao;
        }

        private void SugerirValorRecolhimento(decimal valorRecolhimento)
        {
            valorRecolherTextBox.Valor = valorRecolhimento;
        }

        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            // This validator checks only the terceiro and that at least one entry exists; the
            // per-entry checks belong to formValidatorRemuneracao.
            if (!this.formValidator.IsValid)
                return;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Recupera comes before Grava so the record holds the current terceiro and entry
                // list when it is saved.
                this.Editor.Recupera();
                this.Editor.Grava();

                this.LimpaCampos();
            }
            finally
            {
                // Restored in finally, so the cursor resets even if saving throws; the exception
                // still propagates.
                this.Cursor = Cursors.Arrow;
            }
        }

        private void remuneracoesCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = (Remuneracoes.Count > 0);
        }

        public override void LimpaCampos()
        {
            base.LimpaCampos();

            // Leaves the editor in inclusion mode after clearing; OnRegistrosExcluidos calls the
            // base version directly and skips this.
            Editor.OnInclusao();
        }

        #region Métodos auxiliares para exibição da descrição do terceiro

        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Codigo and Nome columns have no mapping name, so their text is supplied here by a
            // terceiro lookup for each styled cell.
            ushort idTerceiro = ((RemuneracaoTerceiro)e.DataSource).IdTerceiro;

            TerceiroBase terceiro = RemuneracaoEditor.TerceiroBiz.Le(idTerceiro);
            // When no terceiro is found, the cells keep their default text.
            if (terceiro == null)
                return;

            if (e.Column == this.codigoGridColumn)
                e.Style.Text = terceiro.Codigo.ToString();
            else if (e.Column == this.nomeGridColumn)
                e.Style.Text = terceiro.Nome;
        }

        #endregion

        private void AtualizaGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            {
                wkGrid.GridControl.BeginUpdate();
                {
                    // Reload runs between BeginUpdate and EndUpdate so the grid repaints once
                    // after the editor refreshes its records.
                    RemuneracaoEditor.AtualizaRegistros();
                    wkGrid.Reload();
                }
                wkGrid.GridControl.EndUpdate();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }

        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            // Rebuilt on every Select: cleared, refilled by the grid with its configuration items,
            // then bound to the command list.
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        #region Métodos auxiliares para recuperação das informações da tabela de INSS vigente
        private decimal GetContribuicaoMinima()
        {
            // MinValue means no competence was entered; 0 is returned without reading any table.
            if (competenciaTextBox.MesAno.Equals(MesAno.MinValue))
                return 0;

            INSS tInss = this.GetTabelaINSS(competenciaTextBox.MesAno);

            // Example: a minimum wage of 1000.00 gives a minimum contribution of 200.00.
            return CalcularValorContribuicao(tInss.SalarioMinimo);
        }

        private decimal GetContribuicaoMaxima()
        {
            if (competenciaTextBox.MesAno.Equals(MesAno.MinValue))
                return 0;

            INSS tInss = this.GetTabelaINSS(competenciaTextBox.MesAno);

            return CalcularValorContribuicao(GetTetoPrevidenciario(tInss));
        }

        private decimal GetTetoPrevidenciario(INSS tabela)
        {
            AliquotaINSS[] aliquotas = tabela.GetAliquotas();

            // The ceiling is the limit of the last rate band, so the table must hold at least one
            // band.
            return aliquotas[aliquotas.Length - 1].ValorLimite;
        }

        private INSS GetTabelaINSS(MesAno competencia)
        {
            // The table is looked up by the competence and the first day of its month.
            DateTime inicioCompetencia = DateTimeHelper.MontaData(competencia.Ano, competencia.Mes, 1);

            INSS tabela = RemuneracaoEditor.INSSBiz.BuscaTabelaVigente(competencia, inicioCompetencia);
            if (tabela == null)
                throw new WKException("Não existe uma tabela de INSS vigente para a competência de " + competencia.ToString(true));

            return tabela;
        }

        #endregion

        private void terceiroTextBox_Validated(object sender, EventArgs e)
        {
            ushort idTerceiro = ((TerceiroTextBox)sender).IdTerceiro;
            // An id of 0 means no terceiro was chosen; the entry list is then cleared.
            if (idTerceiro != 0)
            {
                RemuneracaoTerceiro remuneracao = RemuneracaoEditor.GetRemuneracao(idTerceiro);
                if (remuneracao == null)
                {
                    // Starting inclusion clears the form fields, so the chosen id is assigned
                    // again afterwards.
                    if (!Editor.EmInclusao)
                    {
                        Editor.OnInclusao();
                        terceiroTextBox.IdTerceiro = idTerceiro;
                    }

                    Remuneracoes.Clear();
                    competenciasItensEditor.OnInclusao();
                    return;
                }

                // An existing record is opened through the editor, which fires the handler that
                // fills the entry list.
                Editor.EditaRegistros(remuneracao);
            }
            else
            {
                Remuneracoes.Clear();
                competenciasItensEditor.OnInclusao();
            }
        }

        private void competenciaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            MesAno competencia = competenciaTextBox.MesAno;
            // MesAno.MinValue stands for an empty field.
            e.IsValid = !competencia.Equals(MesAno.MinValue);
        }

        private void competenciaIgualCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            MesAno competencia = competenciaTextBox.MesAno;
            // Any entry with an equal month fails; the Alterando case disables this validator.
            e.IsValid = !Remuneracoes.Any(x => x.Competencia.Equals(competencia));
        }

        private void arquivoImportarCommand_CommandExecute(object sender, EventArgs e)
        {
            using (RadarImportacaoForm importacaoForm = new RadarImportacaoForm())
            {
                importacaoForm.Modulo = Modulo.FolhaPagamento;
                // Function name passed to the import dialog together with the payroll module and
                // the import type.
                importacaoForm.Funcao = "RemuneracaoImp";
                importacaoForm.ImportacaoType = typeof(WK.Radar.Folha.Windows.Importacao.ImportacaoRemuneracao);
                importacaoForm.Controle = this;
                importacaoForm.Text = "Importação de Remunerações";
                importacaoForm.ShowDialog(FindForm());

                // The application refreshes only when the dialog reports that records were
                // imported.
                if (importacaoForm.ImportouRegistros)
                    RadarWinApp.Current.Atualiza();
            }
        }

        private void arquivoExportarCommand_CommandExecute(object sender, EventArgs e)
        {
            using (RadarExportacaoForm exportacaoForm = new RadarExportacaoForm())
            {
                exportacaoForm.Modulo = Modulo.FolhaPagamento;
                exportacaoForm.Funcao = "RemuneracaoExp";
                // Mirrors the import setup with the export type and function name; nothing is
                // refreshed afterwards.
                exportacaoForm.ExportacaoType = typeof(WK.Radar.Folha.Windows.Importacao.ExportacaoRemuneracao);

                exportacaoForm.Controle = this;
                exportacaoForm.Text = "Exportação de Remunerações";
                exportacaoForm.ShowDialog(FindForm());
            }
        }
    }
}
