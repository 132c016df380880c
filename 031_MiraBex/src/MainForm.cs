/*
 * Edits software house records whose fields are kept as month/year histories, inside the shared
 * main-form frame. The registry editor drives the panel through three events: showing a record
 * pushes one history into the bound controls, recovering pulls the controls back into a new
 * history, and saving refreshes the filtered grid and returns to inclusion. `HistoricoEmEdicao` is
 * state shared by these steps: `MostraRegistro` sets it and `RecuperaRegistro` reads its id, start
 * and note, so a record must be shown before it is recovered. The history comparer is created only
 * when a company is initialized, and every "was it modified" check depends on it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Biz.Comparers;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Windows.Importacao;
using WK.Windows;
using WK.Windows.Filtro.Enums;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using Timer = System.Windows.Forms.Timer;

namespace MiraBex
{
    public partial class MainForm : SoftwareHouseMainForm
    {
        /// <summary>
        /// Created on first access by the property below; `WKInitializeForm` assigns this same
        /// instance to `Editor`, so both names refer to one editor.
        /// </summary>
        private SoftwareHouseRegistroEditor _registroEditor;
        private SoftwareHouseRegistroEditor SoftwareHouseRegistroEditor
        {
            get { return _registroEditor ?? (_registroEditor = new SoftwareHouseRegistroEditor()); }
        }

        /// <summary>
        /// Built on first access for the company open at that moment; the cached instance keeps
        /// that company afterwards.
        /// </summary>
        private FilialBiz _filialBiz;
        private FilialBiz FilialBiz
        {
            get { return _filialBiz ?? (_filialBiz = new FilialBiz(RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// The history currently shown in the panel. It supplies the identity fields of each
        /// history that `RecuperaRegistro` builds.
        /// </summary>
        private HistoricoSoftwareHouse HistoricoEmEdicao { get; set; }

        /// <summary>
        /// Inclusion needs an open company and the software-house inclusion permission of the
        /// Contabil module; with no company, the permission check is never reached.
        /// </summary>
        public override bool PodeIncluirRegistros()
        {
            return RadarInstance.EmpresaAtual != null &&
                    RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.Contabil, TipoPermissaoEmpresarial.SoftwareHouseIncluir));
        }

        public MainForm()
        {
            InitializeComponent();

            WKInitializeForm();
            // Adds a history button to the start-month box, and its clicks go to
            // `historicoButton_click`.
            historicoTextBox.AtivaExibicaoHistorico(historicoButton_click);
        }

        private void WKInitializeForm()
        {
            // `Editor` is assigned first because the grid assignment and the event subscriptions
            // below all read it.
            Editor = SoftwareHouseRegistroEditor;
            ((SoftwareHouseRegistroEditor)Editor).StatusBar = radarStatusBar;
            sofHouseGrid.Editor = Editor;

            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;

            // The designer leaves these menu items with a null command; here they are tied to the
            // shared commands, so enabling and execution follow the command list.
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

            ajudaSobreMenuItem.Text = @"&Sobre " + WinApp.Current.Nome;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.ImprimirToolBarButton.Visible = false;
            radarToolBar.SobreToolBarButton.Visible = false;

            // Lets the shared commands, such as refresh and filter, act on this grid.
            radarCommandList.Grid = sofHouseGrid;

            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        /// <summary>
        /// Runs each time a company is initialized. It switches the editor to inclusion and reloads
        /// the grid between BeginUpdate and EndUpdate, so it repaints once. It also replaces the
        /// comparer, which compares by razão social for the new company.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            Editor.OnInclusao();
            WKGrid.GridControl.BeginUpdate();
            SoftwareHouseRegistroEditor.MostraSoftwareHouses(TipoResponsavelGeracaoEvento.Nenhum);
            sofHouseComparer = new SoftwareHouseComparer(e.Empresa, SoftwareHouseComparer.CampoComparacao.Razaosocial);
            SetDataSourceFiltro();
            sofHouseGrid.Reload();
            WKGrid.GridControl.EndUpdate();
        }

        /// <summary>
        /// Only the first saved record refreshes its row in the filtered list, matched by `Codigo`.
        /// Returning to inclusion afterwards leaves the panel ready for a new record.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            if (e.Registros.Count > 0)
            {
                var softwareHouse = e.Registros[0].Editado as SoftwareHouse;
                filtroHelper.AtualizaRegistros(x => x.Codigo, softwareHouse);
                softwareHouse.AjustaHistoricos();
            }
            Editor.OnInclusao();
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // Displays the history found for `MesAno.MaxValue`, so the panel opens on the latest
            // history the record has.
            var x = (SoftwareHouse)e.Registros[0].Editado;
            MostraRegistro(x, x.GetHistorico(MesAno.MaxValue));
        }

        /// <summary>
        /// `Excluidos` is saved before and written back after the history calls below, so whatever
        /// those calls do to it is undone. A record without histories first gets its initial month
        /// from the start box.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            var x = (SoftwareHouse)e.Registros[0].Editado;
            var excluidos = x.Excluidos;
            if (x.Historicos.Count == 0)
            {
                x.HistoricoInicial = historicoTextBox.MesAno;
            }
            var historico = RecuperaRegistro();
            x.AdicionaHistorico(historico);
            x.AplicaHistorico(x.GetHistorico(MesAno.MaxValue));
            x.Excluidos = excluidos;
        }

        private HistoricoSoftwareHouse RecuperaRegistro()
        {
            var softwareHouse = (SoftwareHouse)Editor.Selecionados[0].Editado;
            // Starts from a copy of the history in effect for the typed month, or from the record
            // itself when none exists. The shown history's id, start and note and the checked
            // event types are applied on top, and then the binder overwrites the bound fields.
            var historico = new HistoricoSoftwareHouse(new HistoricoSoftwareHouse(softwareHouse.GetHistorico(historicoTextBox.MesAno) ?? softwareHouse))
            {
                IdHistorico = HistoricoEmEdicao.IdHistorico, Inicio = HistoricoEmEdicao.Inicio, Observacao = HistoricoEmEdicao.Observacao,
                TipoResponsavelGeracaoEvento = tipoResponsavelGeracaoEventoCheckableComboBox.ItensSelecionados,
            };
            formDataBinder.Recupera(historico);
            // A history with no eSocial operation is marked as an alteration.
            if (historico.OperacaoeSocial == WK.Radar.eSocial.TipoOperacaoEvento.Nenhum) 
                historico.OperacaoeSocial = WK.Radar.eSocial.TipoOperacaoEvento.Alteracao;

            return historico;
        }

        /// <summary>
        /// Shows one history of a record. The start month becomes read-only once the record has any
        /// history, so only a first history's start can be typed.
        /// </summary>
        public void MostraRegistro(SoftwareHouse sofHouse, HistoricoSoftwareHouse historico)
        {
            HistoricoEmEdicao = historico;
            historicoTextBox.MesAno = historico.Inicio;
            historicoTextBox.ReadOnly = sofHouse.Historicos.Count > 0;

            // Both code boxes are bound again here because `okButton_Click` unbinds one of them
            // before recovering.
            formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
            formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");

            // Inclusion edits `Código` and filial. Alteration locks both and edits only `Novo
            // Código`.
            codigoTextBox.Enabled = Editor.EmInclusao;
            novoCodigoTextBox.Enabled = !Editor.EmInclusao;
            codigoFilialTextBox.Enabled = Editor.EmInclusao;

            tipoResponsavelGeracaoEventoCheckableComboBox.ItensSelecionados = historico.TipoResponsavelGeracaoEvento;
            formDataBinder.Mostra(historico);
            // For a new record the grid selection is cleared and the next free code is suggested
            // in both code boxes.
            if (Editor.EmInclusao)
            {
                sofHouseGrid.Selections.Clear();
                codigoTextBox.Text = SoftwareHouseRegistroEditor.SoftwareHouseBiz.PegaProximoCodigo().ToString();
                novoCodigoTextBox.Text = codigoTextBox.Text;

                SetFocusInPrimeiroControle();
            }
        }

        /// <summary>
        /// Closes the whole application. Both the Cancelar button and the Sair menu item reach this
        /// handler.
        /// </summary>
        private void OnSair(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void codigoTextBox_Leave(object sender, System.EventArgs e)
        {
            // Skipped with no company open or while the editor itself fills the panel, so only a
            // code the user types is copied to `Novo Código`.
            if (!RadarInstance.TemEmpresaAberta || Editor.EstaMostrandoRegistro) return;

            novoCodigoTextBox.Text = codigoTextBox.Text;
        }

        public override WKGrid WKGrid
        {
            get { return sofHouseGrid; }
        }
        
        /// <summary>
        /// The filial, telefone, inativo and histórico columns have no mapping, so their text is
        /// computed here. The responsável column is mapped, but its text is replaced by the flag
        /// descriptions. Example: DDD "11" and number "5555" display as "11-5555". A last history
        /// equal to `MesAno.MinValue` displays as "-".
        /// </summary>
        private void sofHouseGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var sofHouse = e.DataSource as SoftwareHouse;
            if (sofHouse == null) return;
            if (e.Column == tipoRespGerEvtColumn)
            {
                e.Style.Text = sofHouse.TipoResponsavelGeracaoEvento.GetDescricaoFlags(false);
            }

            if (e.Column == filialColumn)
            {
                // Reads the filial once per painted cell.
                var filial = FilialBiz.Le(sofHouse.IdFilial);
                e.Style.Text = filial.Identificacao;
            }
            else if (e.Column == telefoneColumn)
            {
                e.Style.Text = sofHouse.Telefone.DDD + @"-" + sofHouse.Telefone.Numero;
            }
            else if (e.Column == inativoColumn)
            {
                e.Style.Text = sofHouse.Inativo ? @"Sim" : @"Não";
            }
            else if (e.Column == historicoColumn)
            {
                e.Style.Text = sofHouse.UltimoHistorico == MesAno.MinValue ? "-" : sofHouse.UltimoHistorico.ToString();
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Field validators run first, then the history check, which may change
            // `HistoricoEmEdicao` before recovery.
            if (!formValidator.IsValid) return;

            if (!VerificaHistoricoSoftwareHouse()) return;

            Cursor = Cursors.WaitCursor;
            try
            {
                // Only one code box stays bound during recovery: `Código` when including, `Novo
                // Código` when altering. This keeps the other box from overwriting `Codigo`.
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
                // Restores the cursor even when recovering or saving throws.
                Cursor = Cursors.Default;
            }
        }

        private bool VerificaHistoricoSoftwareHouse()
        {
            var original = (SoftwareHouse)Editor.Selecionados[0].Inicial;
            var modificado = (SoftwareHouse)Editor.Selecionados[0].Editado;
            // A record without histories is always saved as typed.
            if (modificado.Historicos.Count == 0) return true;

            // The question is asked only when the typed month is the original record's last
            // history month and the fields differ. Yes saves into that same history. No opens the
            // list so the user can choose or create one, and the recovered values are added to it.
            // Cancel, or closing the list without OK, stops the save.
            if (original.UltimoHistorico == historicoTextBox.MesAno)
            {
                if (HistoricoSoftwareHouseModificado(modificado))
                {
                    var result = MessageBox("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?", FindForm().Text, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel) return false;
                    if (result == DialogResult.No)
                    {
                        using (var form = new ListaHistoricoSoftwareHouseForm(ModoListaHistorico.IncluirAlterar, modificado, new LimitesCalculos()))
                        {
                            if (form.ShowDialog(this) != DialogResult.OK) return false;
                            historicoTextBox.MesAno = form.Selecionado.Inicio;
                            HistoricoEmEdicao = form.Selecionado;
                            modificado.AdicionaHistorico(RecuperaRegistro());
                        }
                    }
                }
            }
            return true;
        }

        private bool HistoricoSoftwareHouseModificado(SoftwareHouse sofHouse)
        {
            // Calls `RecuperaRegistro`, so it needs `HistoricoEmEdicao` to be set already.
            var historicoDoMes = sofHouse.GetHistorico(historicoTextBox.MesAno);
            var historicoDigitado = RecuperaRegistro();

            return HistoricoSoftwareHouseModificado(historicoDoMes, historicoDigitado);
        }

        private bool HistoricoSoftwareHouseModificado(HistoricoSoftwareHouse historico1, HistoricoSoftwareHouse historico2)
        {
            // Depends on `sofHouseComparer`, which is assigned only in `OnInicializouEmpresa`.
            return !sofHouseComparer.Equals(historico1, historico2);
        }

        private void historicoButton_click(object sender, System.EventArgs e)
        {
            // Histories of a record still being included are not opened.
            if (Editor.EmInclusao) return;
            var sofHouse = (SoftwareHouse)Editor.Selecionados[0].Editado;

            if (sofHouse.Historicos.Any())
            {
                var encontrado = sofHouse.GetHistorico(historicoTextBox.MesAno);
                var modificado = RecuperaRegistro();
                // If the panel differs from the history for the typed month, the user chooses
                // first. Yes discards the edits by showing that history again, No keeps them as a
                // history, and Cancel leaves without opening the list.
                if (HistoricoSoftwareHouseModificado(encontrado, modificado))
                {
                    var result = MessageBox("Deseja desfazer as alterações efetuadas no histórico selecionado?", FindForm().Text, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
                    switch (result)
                    {
                        case DialogResult.Yes: MostraRegistro(sofHouse, encontrado); break;
                        case DialogResult.Cancel: return;
                        case DialogResult.No:
                            sofHouse.AdicionaHistorico(modificado);
                            break;
                    }
                }
            }

            using (var form = new ListaHistoricoSoftwareHouseForm(ModoListaHistorico.Todos, sofHouse, new LimitesCalculos()))
            {
                // On OK, the dialog's list replaces all histories. The panel then shows the
                // selected history, or the latest one when none is selected. When the list ends
                // empty, the initial month comes from the start box.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    sofHouse.LimpaHistoricos();
                    foreach (var item in form.GetHistoricos())
                    {
                        sofHouse.AdicionaHistorico(item);
                    }
                    if (form.Selecionado != null)
                    {
                        MostraRegistro(sofHouse, form.Selecionado);
                    }
                    else
                    {
                        MostraRegistro(sofHouse, sofHouse.GetHistorico(MesAno.MaxValue));
                    }
                    if (sofHouse.Historicos.Count == 0)
                    {
                        sofHouse.HistoricoInicial = historicoTextBox.MesAno;
                    }
                }
            }
        }

        public override void AdicionaCamposFiltro()
        {
            // Each filter field links a record property to a named control. Code filters by
            // equality, text fields by `Contains`, and filial allows multiple selection.
            filtroHelper.AdicionaCampo(x => x.Codigo)
                .ComDescricao("Código: ")
                .ParaFiltragem(TipoFiltro.EqualTo)
                .ComControl("sof_cod")
                .NumericTextBox<ushort>();

            filtroHelper.AdicionaCampo(x => x.IdFilial)
                .ComDescricao("Filial: ")
                .ComControl("sof_fil")
                .F4TextBoxSelecaoMultipla<Filial, FilialTextBoxSelecaoMultipla>(f => f.Id, null);

            filtroHelper.AdicionaCampo(x => x.RazaoSocial)
                .ParaFiltragem(TipoFiltro.Contains)
                .ComDescricao("Razão Social: ")
                .ComControl("sof_raz")
                .WKTextBox();

            filtroHelper.AdicionaCampo(x => x.CNPJ)
                .ParaFiltragem(TipoFiltro.Contains)
                .ComDescricao("CNPJ: ")
                .ComControl("sof_cnpj")
                .WKTextBox();

            filtroHelper.AdicionaCampo(x => x.Contato)
                .ParaFiltragem(TipoFiltro.Contains)
                .ComDescricao("Contato: ")
                .ComControl("sof_con")
                .WKTextBox();

            filtroHelper.AdicionaCampo(x => x.Email)
                .ParaFiltragem(TipoFiltro.Contains)
                .ComDescricao("E-mail: ")
                .ComControl("sof_email")
                .WKTextBox();

            filtroHelper.AdicionaCampo(x => x.TipoResponsavelGeracaoEvento)
                .ComDescricao("Obrigação acessória: ")
                .ComControl("sof_evt")
                .CheckableTextBox<TipoResponsavelGeracaoEvento>();

            // The property is negated, so checking "Somente Ativos" keeps only records that are
            // not inactive.
            filtroHelper.AdicionaCampo(x => !x.Inativo)
                .ComControl("somente_ativos")
                .CheckBox("Somente Ativos");
        }

        private void customValidator1_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The email is required, and an empty text fails before the format check runs.
            e.IsValid = emailTextBox.Text != string.Empty && StringHelper.ValidaEmail(emailTextBox.Text);
        }

        private void cnpjCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // An empty CNPJ gets its own message, because the designer leaves this validator's
            // message empty.
            if(cnpjTextBox.Text == string.Empty)
            {
                e.ErrorMessage = "CNPJ deve ser informado.";
                e.IsValid = false;
            }

            // One fixed CNPJ, compared using only its digits, is rejected with a dedicated
            // message.
            if(StringHelper.OnlyNumbers(cnpjTextBox.Text) == "11222333000181")
            {
                e.ErrorMessage = "As informações da EMPRESA EXEMPLO S.A. são geradas automaticamente no registro S-1000.";
                e.IsValid = false;
            }
        }

        private void tipoResponsavelCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // At least one event type must be checked.
            e.IsValid = tipoResponsavelGeracaoEventoCheckableComboBox.ItensSelecionados != TipoResponsavelGeracaoEvento.Nenhum;
        }

        /// <summary>
        /// Opens the shared export dialog with the software-house export type and this control.
        /// </summary>
        private void exportacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarExportacaoForm())
            {
                form.Funcao = "SofHouExp";
                form.Modulo = Modulo.Contabil;
                form.ExportacaoType = typeof (ExportacaoSoftwareHouse);
                form.Controle = this;
                form.Text = "Exportação de Software Houses";
                form.ShowDialog(FindForm());
            }
        }

        private void importacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarImportacaoForm())
            {
                form.Funcao = "SofHouImp";
                form.Modulo = Modulo.Contabil;
                form.ImportacaoType = typeof(ImportacaoSoftwareHouse);
                form.Controle = this;
                form.Text = "Importação de Software House";
                form.ShowDialog(FindForm());
                // The application is refreshed only when the import actually brought in records.
                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While including, a positive code that differs from the record's initial code is
            // looked up. If it already exists, the editor switches to editing that record instead
            // of creating a duplicate.
            if (Editor.EmInclusao)
            {
                var codigo = Conversao.ParaUshort(codigoTextBox.Text);

                if(codigo > 0)
                {
                    var sofHouse = (SoftwareHouse)Editor.Selecionados[0].Inicial;
                    if(sofHouse.Codigo != codigo)
                    {
                        sofHouse = SoftwareHouseRegistroEditor.SoftwareHouseBiz.Existe(codigo);
                        if (sofHouse != null)
                            Editor.EditaRegistros(new object[]{sofHouse}, true);
                    }
                }
            }

        }
    }
}
