/*
 * Edits gross revenue per branch: the grid lists the stored records and the panel below edits one
 * record, all through a single ReceitaBrutaFilialRegistroEditor. The editor's MostraRegistros
 * event pushes a record into the branch box and revenue control, RecuperaRegistros pulls the typed
 * values back into the record, and RegistrosExcluidos resets the form. Leaving the branch box
 * either loads that branch's record or switches to inclusion. OK runs the form validator and then
 * Recupera, Grava and LimpaCampos in that order. Opening another company reloads the grid and
 * clears the fields.
 */
#region

using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

#endregion

namespace FPRecBruta
{
    internal sealed partial class MainForm : RadarMainForm
    {
        #region CONSTRUTORES

        /// <summary>
        /// Order matters: controls must exist before WKInitializeForm wires them, and Editor must
        /// be set before the grid binding, LimpaCampos and the StatusBar cast, since each of these
        /// reads it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            WKInitializeForm();

            // Cria a fonte de dados
            Editor = new ReceitaBrutaFilialRegistroEditor();

            // These three handlers are the only link between the editor's record and the controls
            // on the form.
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosExcluidos += OnRegistrosExcluidos;

            receitasGrid.Editor = Editor;

            // LimpaCampos ends with Editor.OnInclusao, so the form opens in inclusion mode.
            LimpaCampos();

            ((RadarRegistroEditor) Editor).StatusBar = radarStatusBar;

            // The revenue control starts disabled; filialTextBox_Validated enables it only for a
            // branch that has payroll configuration.
            receitaBrutaUserControl.SetReceitasBrutas(false);

            AtualizaGrid();

            SetFocusInPrimeiroControle();
        }

        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Typed view of Editor; the constructor always assigns this type, so the cast does not
        /// yield null here.
        /// </summary>
        public ReceitaBrutaFilialRegistroEditor ReceitasBrutasEditor => Editor as ReceitaBrutaFilialRegistroEditor;

        #endregion

        #region METODOS

        /// <summary>
        /// Inclusion permission alone is enough to open the form, even without the consult
        /// permission.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return PodeIncluirRegistros() ||
                   RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,
                       new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.ConsultarReceitaBrutaFilial));
        }

        public override bool PodeIncluirRegistros()
        {
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,
                new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.IncluirReceitaBrutaFilial));
        }

        #endregion

        #region METODOS PRIVADOS

        private void WKInitializeForm()
        {
            // Esconde objetos que não são utilizados
            separator1MenuItem.Visible = false;
            // Clearing the shortcut stops Ctrl+P from reaching the hidden print item.
            arquivoImprimirMenuItem.Shortcut = Shortcut.None;
            arquivoImprimirMenuItem.Visible = false;
            radarToolBar.FiltroToolBarButton.Visible = false;
            exibirFiltroMenuItem.Visible = false;

            // Cria a lista de comandos
            radarCommandList.Grid = receitasGrid;
            // Binds each menu item and the action label to a standard command of the list, which
            // then drives their enabled state and action.
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            // Import and export use the form's own commands, whose enabled state comes from
            // exportacaoReceitasBrutasCommand_CommandUpdate.
            radarCommandList.SetCommand(arquivoExportacaoMenuItem, exportacaoReceitasCommand);
            radarCommandList.SetCommand(arquivoImportacaoMenuItem, importacaoReceitasCommand);

            // Coloca no 'caption'do 'Sobre' o nome da aplicacao
            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            // Esconde a 'toolbar' do 'Localizar' porque a gente nao tem
            // nao tem a funcionalidade de procurar
            radarToolBar.LocalizarToolBarButton.Visible = false;

            // Esconde o botão 'Sobre' da 'toolbar'
            radarToolBar.SobreToolBarButton.Visible = false;

            // Inscrição do evento de troca de empresa
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        /// <summary>
        /// The base class clears the controls first, then the editor is put back into inclusion
        /// mode.
        /// </summary>
        public override void LimpaCampos()
        {
            base.LimpaCampos();
            Editor.OnInclusao();
        }

        #endregion

        #region EVENTOS PRIVADOS

        /// <summary>
        /// Shared by the import and export commands: both are enabled only while a company is open.
        /// </summary>
        private void exportacaoReceitasBrutasCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Atualiza a grid e limpa os campos
            AtualizaGrid();
            LimpaCampos();
        }

        /// <summary>
        /// Bound to the Sair menu item and the Cancelar button, so cancelling ends the whole
        /// application.
        /// </summary>
        private void OnSair(object sender, EventArgs e)
        {
            // Fecha a aplicação
            Application.Exit();
        }

        private void AtualizaGrid()
        {
            // Atualiza a aparencia da grid
            Cursor = Cursors.WaitCursor;

            // Redraw is suspended while the editor reloads its records and the grid rebuilds, then
            // resumed.
            receitasGrid.GridControl.BeginUpdate();

            // Atualiza a lista de registros
            ReceitasBrutasEditor.AtualizaRegistros();

            // Atualiza o conteúdo da grid
            receitasGrid.Reload();

            receitasGrid.GridControl.EndUpdate();

            Cursor = Cursors.Arrow;
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            LimpaCampos();
        }

        /// <summary>
        /// Only the first record of the event is filled; it takes the branch id from the text box
        /// and the revenue values from the user control.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            var receitaBrutaFilial = e.Registros[0].Editado as ReceitaBrutaFilial;
            if (receitaBrutaFilial == null) return;

            receitaBrutaFilial.Id = filialTextBox.IdFilial;
            receitaBrutaFilial.SetReceitas(receitaBrutaUserControl.GetReceitasBrutas());
        }

        /// <summary>
        /// Reverse of OnRecuperaRegistros: copies the record's branch id and revenues into the
        /// controls.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            var receitaBrutaFilial = e.Registros[0].Editado as ReceitaBrutaFilial;
            if (receitaBrutaFilial == null) return;

            filialTextBox.IdFilial = receitaBrutaFilial.Id;

            receitaBrutaUserControl.SetReceitasBrutas(receitaBrutaFilial);

            // Focus jumps back to the first control only for a new record, so editing an existing
            // one keeps the user's position.
            if (Editor.EmInclusao)
                SetFocusInPrimeiroControle();
        }

        /// <summary>
        /// Checks run in order and the first failure wins: branch id 0, then an empty revenue list,
        /// then, only during inclusion, a month with a zero Anexo IV value. ControlToValidate is
        /// moved to the control at fault so the error is shown there.
        /// </summary>
        private void receitaBrutaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (filialTextBox.IdFilial == 0)
            {
                e.IsValid = false;

                e.ErrorMessage = "A filial deve ser informada.";

                receitaBrutaCustomValidator.ControlToValidate = filialTextBox;

                return;
            }

            var receitasBrutas = receitaBrutaUserControl.GetReceitasBrutas();

            if (receitasBrutas.Length == 0)
            {
                e.IsValid = false;

                e.ErrorMessage = "Valores de receita bruta devem ser informados.";

                receitaBrutaCustomValidator.ControlToValidate = receitaBrutaUserControl;

                return;
            }

            // Zero values are refused only for new records; an existing record may be saved with a
            // zero month.
            if (Editor.EmInclusao)
            {
                // Example: months 01, 02 and 03 with 02 at zero gives the message for 02; the loop
                // stops there, so 03 is not checked.
                foreach (ReceitaBruta receitaBruta in receitasBrutas)
                {
                    if (receitaBruta.ReceitaBrutaAnexoIV == 0)
                    {
                        e.IsValid = false;

                        //Caso a receita bruta de uma competência não tenha sido informada será retornada uma mensagem de erro para o usuário
                        e.ErrorMessage =
                            $"A receita bruta da competência {receitaBruta.MesAno.ToString()} deve ser informada.";

                        receitaBrutaCustomValidator.ControlToValidate = receitaBrutaUserControl;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is recovered or saved unless every validator passes.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (formValidator.IsValid)
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    // Atualiza o registro atual
                    Editor.Recupera();

                    // Grava na base de dados o registro atual
                    Editor.Grava();

                    // Limpa campos
                    LimpaCampos();
                }
                finally
                {
                    // Runs even if Grava throws, so the wait cursor never stays on after a failed
                    // save.
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// The submenu is rebuilt on every selection; Clear also drops the empty placeholder item
        /// set in the designer.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            // Imprime os itens de menu para a grid
            exibirConfigurarListaMenuItem.MenuItems.Clear();
            receitasGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);

            // Configura os comandos no menu imprimir
            radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Called per cell; the branch is read again by id for each cell, and a branch that cannot
        /// be read leaves the cell text unchanged.
        /// </summary>
        private void receitasGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Obtém a filial do registro
            var idFilial = ((ReceitaBrutaFilial) e.DataSource).Id;
            var filial = ReceitasBrutasEditor.FilialFolhaBiz.Le(idFilial);
            if (filial == null) return;

            // Preenche a coluna código
            if (e.Column == codigoGridColumn)
            {
                e.Style.Text = filial.Codigo.ToString();
                return;
            }

            // Preenche a coluna identificação
            if (e.Column == filialGridColumn)
            {
                e.Style.Text = filial.Identificacao;
            }
        }

        /// <summary>
        /// Id 0 disables the revenue control. A branch that already has a record is handed to
        /// EditaRegistros. Otherwise the form switches to inclusion and the id is written back to
        /// the box after OnInclusao.
        /// </summary>
        private void filialTextBox_Validated(object sender, EventArgs e)
        {
            //Obtém a filial do registro
            var idFilial = filialTextBox.IdFilial;

            if (idFilial != 0)
            {
                var receitaBrutaFilial = ReceitasBrutasEditor.GetReceitaBruta(idFilial);

                if (receitaBrutaFilial == null)
                {
                    if (!Editor.EmInclusao)
                    {
                        Editor.OnInclusao();
                        filialTextBox.IdFilial = idFilial;
                    }

                    //Verifica se a filial tem configuração de folha
                    if (ReceitasBrutasEditor.FilialFolhaBiz.LeFilialFolha(idFilial) != null)
                        receitaBrutaUserControl.SetReceitasBrutas(true); //Carrega a receita bruta de forma habilitada
                }
                else
                    Editor.EditaRegistros(receitaBrutaFilial);

                receitaBrutaUserControl.Focus();
            }
            else
                receitaBrutaUserControl.SetReceitasBrutas(false);
        }

        private void arquivoExportacaoMenuItem_Click(object sender, EventArgs e)
        {
            using (var radarExportacaoForm = new RadarExportacaoForm())
            {
                radarExportacaoForm.Controle = this;
                // "ReceitaBrutaExp" and Modulo.FolhaPagamento are passed to the export dialog
                // together with this form as Controle.
                radarExportacaoForm.Funcao = "ReceitaBrutaExp";
                radarExportacaoForm.Modulo = Modulo.FolhaPagamento;
                radarExportacaoForm.Text = "Exportação de Receitas Brutas";
                radarExportacaoForm.ShowDialog(FindForm());
            }
        }

        private void arquivoImportacaoMenuItem_Click(object sender, EventArgs e)
        {
            using (var radarImportacaoForm = new RadarImportacaoForm())
            {
                radarImportacaoForm.Funcao = "ReceitaBrutaImp";
                radarImportacaoForm.Modulo = Modulo.FolhaPagamento;
                radarImportacaoForm.Controle = this;
                radarImportacaoForm.Text = "Importação de Receitas Brutas";
                radarImportacaoForm.ShowDialog(FindForm());

                // The application is refreshed only when the import reports that it brought in
                // records; a cancelled or empty import changes nothing.
                if (radarImportacaoForm.ImportouRegistros)
                    RadarWinApp.Current.Atualiza();
            }
        }

        #endregion
    }
}
