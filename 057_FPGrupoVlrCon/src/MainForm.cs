/*
 * A Windows Forms screen for maintaining groups of accounting values. The top grid lists the
 * existing groups, and the panel below edits one group: its code, its description and the list of
 * values that belong to it. The record editor raises MostraRegistros to fill the fields and
 * rebuild Valores from the group's stored ids. Recupera raises RecuperaRegistros, which copies the
 * fields back and stores the ids of Valores on the group. Valores is the shared working list: the
 * ItensEditor actions change it, both validators read it, and saving turns it into ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPGrupoVlrCon
{
    /// <summary>
    /// The class gets its Editor, a GrupoValorContabilRegistroEditor, in the constructor, and every
    /// handler below relies on that cast succeeding.
    /// </summary>
    public class MainForm : RadarMainForm
    {
        /// <summary>
        /// Snapshot of the items picked in valorContabilTextBox, taken in the EditandoFormCarregado
        /// step and consumed when a row is added or changed.
        /// </summary>
        private List<ValorContabil> valoresSelecionados;
        /// <summary>
        /// Backing list for Valores; the lower grid never shows it directly, only array copies made
        /// after each change.
        /// </summary>
        private List<ValorContabil> valores;

        private IContainer components;
        private MainMenu mainMenu;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoFecharEmpresaMenuItem;
        private MenuItem menuItem7;
        private MenuItem arquivoSairMenuItem;
        private MenuItem editarMenuItem;
        private MenuItem editarIncluirMenuItem;
        private MenuItem editarLimparMenuItem;
        private MenuItem exibirMenuItem;
        private MenuItem exibirBarraFerramentasMenuItem;
        private MenuItem exibirBarraStatusMenuItem;
        private MenuItem menuItem17;
        private MenuItem exibirAtualizarMenuItem;
        private MenuItem menuItem19;
        private MenuItem filtroMenuItem;
        private MenuItem exibirConfigurarListaMenuItem;
        private MenuItem ajudaMenuItem;
        private MenuItem ajudaAjudaRadarMenuItem;
        private MenuItem ajudaConteudoIndiceMenuItem;
        private MenuItem menuItem24;
        private MenuItem ajudaSobreMenuItem;
        private RadarToolBar radarToolBar;
        private RadarStatusBar radarStatusBar;
        private RadarCommandList radarCommandList;
        private WKGrid wkGrid;
        private Panel panel;
        private Label acaoLabel;
        private MenuItem editarExcluirMenuItem;
        private WKButton okButton;
        private WKButton cancelarButton;
        private GroupBox valoresGroupBox;
        private WKButton removerButton;
        private WKButton alterarButton;
        private WKButton adicionarButton;
        private Label label4;
        /// <summary>
        /// Multi-selection picker; a single add or change can insert several values at once.
        /// </summary>
        private ValorContabilTextBoxSelecaoMultipla valorContabilTextBox;
        private WKGrid valoresContabeisGrid;
        private WKTextBox descricaoTextBox;
        /// <summary>
        /// Both code boxes are bound to "Codigo" at runtime, and only the enabled one is left bound
        /// when saving.
        /// </summary>
        private WKTextBox novoCodigoTextBox;
        private WKTextBox codigoTextBox;
        private Label label3;
        private Label label2;
        private Label label1;
        private ItensEditor valoresItensEditor;
        private WKGridColumn codigoGridColumn;
        private WKGridColumn descricaoGridColumn;
        private WKGridColumn codigoGrupoGridColumn;
        private WKGridColumn descricaoGrupoGridColumn;
        private WKGridColumn valoresContabeisGridColumn;
        private FormDataBinder formDataBinder;
        /// <summary>
        /// Holds only the duplicate check, which is run on demand when a row is added or changed,
        /// not when saving.
        /// </summary>
        private FormValidator formValidatorValorContabil;
        private CustomValidator valorContabilIgualCustomValidator;
        private Label valorContabilLabel;
        /// <summary>
        /// Save-time validation: code and description required, and at least one value in Valores.
        /// </summary>
        private FormValidator formValidator;
        private RequiredFieldValidator codigoRequiredFieldValidator;
        private RequiredFieldValidator descricaoRequiredFieldValidator;
        private CustomValidator valoresContabeisCustomValidator;
        private WKSplitter wkSplitter;

        #region Propriedades

        /// <summary>
        /// The getter creates the list lazily, so assigning null is allowed and the next read
        /// yields a new empty list.
        /// </summary>
        public List<ValorContabil> Valores
        {
            get
            {
                return this.valores ?? (this.valores = new List<ValorContabil>());
            }
            set
            {
                this.valores = value;
            }
        }

        /// <summary>
        /// Yields null if Editor is some other type; the constructor always installs the matching
        /// editor.
        /// </summary>
        public GrupoValorContabilRegistroEditor GrupoValorContabilEditor
        {
            get
            {
                return Editor as GrupoValorContabilRegistroEditor;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Editor is assigned before InitializeComponent, and TipoDadoEdicao after it, because the
        /// designer code sets TipoDadoEdicao to null. WKInitializeForm comes last since it uses
        /// controls created by InitializeComponent.
        /// </summary>
        public MainForm()
        {
            var editor = new GrupoValorContabilRegistroEditor();
            Editor = editor;
            InitializeComponent();
            this.valoresItensEditor.TipoDadoEdicao = typeof(ValorContabil);
            WKInitializeForm();
        }

        /// <summary>
        /// Connects the editor to the status bar and the top grid and subscribes to the editor's
        /// three record events. Menu items and acaoLabel receive their real commands here;
        /// InitializeComponent registered them with null.
        /// </summary>
        private void WKInitializeForm()
        {
            ((RadarRegistroEditor)this.Editor).StatusBar = this.radarStatusBar;
            this.wkGrid.Editor = this.Editor;

            this.Editor.MostraRegistros += OnMostraRegistros;
            this.Editor.RecuperaRegistros += OnRecuperaRegistros;
            this.Editor.RegistrosExcluidos += OnRegistrosExcluidos;

            this.radarCommandList.Grid = this.wkGrid;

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
            // Configurar Lista gets no action of its own; its submenu is built each time it is
            // selected, in exibirConfigurarListaMenuItem_Select.
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
            this.radarCommandList.SetCommand(this.filtroMenuItem, this.radarCommandList.FiltroCommand);

            // Replaces the designer text with the running application's name.
            this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            this.radarToolBar.SobreToolBarButton.Visible = false;
            this.radarToolBar.FiltroToolBarButton.Visible = false;
            this.radarToolBar.LocalizarToolBarButton.Visible = false;
            this.filtroMenuItem.Visible = false;

            // Sobrepõe a rotina padrão para a inclusão de um novo registro; vale somente para este programa,
            // pois após incluir a empresa, tem que chamar a rotina que limpa os campos e incializa para a inclusão.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        /// <summary>
        /// Runs after a company is opened. It clears the fields and Valores, resets the item
        /// editor, reloads the group grid and ends in inclusion mode, so the screen starts ready
        /// for a new group.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            LimpaCampos();
            this.Valores.Clear();
            this.valoresItensEditor.OnInclusao();
            AtualizaGrid();
            this.SetFocusInPrimeiroControle();       
            this.Editor.OnInclusao();
        }

        #endregion

        /// <summary>
        /// Clearing also puts the editor back into inclusion, through the LimpaCampos override.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            LimpaCampos();
        }

        /// <summary>
        /// Only the first record in e.Registros is read. The bound fields are copied first, then
        /// IdValores is replaced by the ids of Valores in list order; for example, Valores holding
        /// ids 3 and 7 yields IdValores [3, 7].
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            // codigo
            this.formDataBinder.Recupera(e.Registros);

            // valores
            var grupoValorContabil = e.Registros[0].Editado as GrupoValorContabil;
            // If the edited object is not a group, IdValores is left untouched.
            if (grupoValorContabil == null)
            {
                return;
            }

            grupoValorContabil.IdValores = this.Valores.Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Both code boxes are rebound here because okButton_Click unbinds one of them before
        /// saving and never restores it.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // codigo
            this.formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
            this.formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");

            // In inclusion the code is typed in codigoTextBox; when changing an existing group,
            // novoCodigoTextBox carries the new code.
            this.codigoTextBox.Enabled = Editor.EmInclusao;
            this.novoCodigoTextBox.Enabled = !Editor.EmInclusao;

            var grupoValorContabil = e.Registros[0].Editado as GrupoValorContabil;
            if (grupoValorContabil == null)
            {
                return;
            }

            this.formDataBinder.Mostra(grupoValorContabil);

            // valores
            this.Valores.Clear();
            // One read through ValorContabilBiz per stored id, keeping order and any repeated ids.
            this.Valores.AddRange(this.GetValoresContabeis(grupoValorContabil.IdValores));
            this.valoresContabeisGrid.GridControl.BeginUpdate();
            // The ArrayList copies the list, so later edits to Valores appear only when DataSource
            // is assigned again, as the action handler does after each change.
            this.valoresContabeisGrid.DataSource = new ArrayList(this.Valores);
            this.valoresContabeisGrid.Reload();
            this.valoresContabeisGrid.GridControl.EndUpdate();
            
            // Puts the item editor back into adding mode after a record is loaded.
            this.valoresItensEditor.OnInclusao();

            if (Editor.EmInclusao)
            {
                // Remove a linha do grid sempre deixando somente no modo de alteracao
                this.wkGrid.Selections.Clear();

                // A code is suggested only when the box is empty or "0"; a typed or loaded code is
                // kept.
                if (this.codigoTextBox.Text == "0" || this.codigoTextBox.Text == "")
                {
                    this.SugereNovoCodigo();
                }
            }
        }

        /// <summary>
        /// Writes the code proposed by GrupoValorContabilBiz into codigoTextBox and returns focus
        /// to the first control.
        /// </summary>
        private void SugereNovoCodigo()
        {
            // Sugere codigo
            this.codigoTextBox.Text = this.GrupoValorContabilEditor.GrupoValorContabilBiz.SugereNovoCodigo().ToString();
            this.SetFocusInPrimeiroControle();
        }

        /// <summary>
        /// Makes one ValorContabilBiz.Le call per id, in the given order. An empty sequence gives
        /// an empty list. It is also called for every painted cell of the values column in the top
        /// grid.
        /// </summary>
        private List<ValorContabil> GetValoresContabeis(IEnumerable<ushort> idValores)
        {
            var valores = new List<ValorContabil>();

            foreach (var idValor in idValores)
            {
                valores.Add(this.GrupoValorContabilEditor.ValorContabilBiz.Le(idValor));
            }

            return valores;
        }

        /// <summary>
        /// Every path that clears the form, including after a save or a deletion, leaves the editor
        /// in inclusion mode.
        /// </summary>
        public override void LimpaCampos()
        {
            base.LimpaCampos();
            Editor.OnInclusao();
        }

        /// <summary>
        /// The BeginUpdate/EndUpdate pair around the refresh makes the grid repaint once, after all
        /// records are reloaded.
        /// </summary>
        private void AtualizaGrid()
        {
            Cursor = Cursors.WaitCursor;

            this.wkGrid.GridControl.BeginUpdate();
            this.GrupoValorContabilEditor.AtualizaRegistros();
            this.wkGrid.Reload();
            this.wkGrid.GridControl.EndUpdate();

            Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// Handles the ItensEditor steps. Editando loads the row into the picker, and
        /// EditandoFormCarregado snapshots the selection. Incluindo appends that snapshot,
        /// Alterando replaces one row with it, and Removendo deletes one row. Each step that
        /// completes resets the item editor to adding.
        /// </summary>
        private void valoresItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            var valorContabil = e.ObjetoEmEdicao as ValorContabil;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    // An Id of 0 is treated as an empty row, so the picker is cleared instead of
                    // showing it.
                    if (valorContabil.Id != 0)
                    {
                        this.valorContabilTextBox.ItensSelecionados = new[] { valorContabil };
                    }
                    else
                    {
                        this.valorContabilTextBox.ItensSelecionados = new ValorContabil[0];
                    }

                    // Focus moves to the picker only when the step was started by a button.
                    if (e.ControleOrigem is Button)
                    {
                        var fd = (DataForm)FindForm();
                        fd.SetFocusIn(this.valorContabilTextBox);
                    }
                    break;

                case TipoAcaoItensEditor.EditandoFormCarregado:
                    // Ler código do valor contábil selecionado
                    this.valoresSelecionados = this.valorContabilTextBox.ItensSelecionados.ToList();
                    break;

                case TipoAcaoItensEditor.Incluindo:
                    // adiciona
                    try
                    {
                        // Precisa verificar antes pois as actions estão diferentes
                        this.valorContabilIgualCustomValidator.Enabled = true;
                        // The duplicate check is enabled only for adding: if Valores holds ids 2
                        // and 5 and the selection is 5 and 8, validation fails and nothing is
                        // appended.
                        if (this.formValidatorValorContabil.IsValid)
                        {
                            // valoresSelecionados is filled in the EditandoFormCarregado step, so this
                            // relies on EditandoFormCarregado arriving before Incluindo and Alterando.
                            this.Valores.AddRange(this.valoresSelecionados);

                            // A fresh array is assigned because the grid keeps its own copy of the
                            // rows.
                            this.valoresContabeisGrid.DataSource = this.Valores.ToArray();
                            this.valoresContabeisGrid.Reload();
                            // Scrolls toward the end of the list, where the new rows were
                            // appended.
                            this.valoresContabeisGrid.GridControl.ScrollCellInView(this.valoresContabeisGrid.RowCount, 1);
                            this.valoresItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException ex)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(
                            ex.Message,
                            "Não foi possível adicionar o valor contábil",
                            MessageBoxIcon.Warning,
                            MessageBoxButtons.OK);
                    }

                    break;

                case TipoAcaoItensEditor.Alterando:
                    // altera
                    try
                    {
                        // Precisa verificar antes pois as actions estão diferentes
                        this.valorContabilIgualCustomValidator.Enabled = false;
                        // The duplicate check is off when changing, so a row can be re-saved with
                        // its own value selected.
                        if (this.formValidatorValorContabil.IsValid)
                        {

                            // RemoveAt must come before InsertRange at the same index. With
                            // Valores [A, B, C], ItemIndex 1 and selection [D, E], the result is
                            // [A, D, E, C].
                            this.Valores.RemoveAt(e.ItemIndex);
                            this.Valores.InsertRange(e.ItemIndex, this.valoresSelecionados);

                            this.valoresContabeisGrid.DataSource = this.Valores.ToArray();
                            this.valoresContabeisGrid.Reload();
                            this.valoresItensEditor.OnInclusao();
                        }
                    }
                    catch (WKConsistenciaException ex)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(
                            ex.Message,
                            "Não foi possível alterar o valor contábil",
                            MessageBoxIcon.Warning,
                            MessageBoxButtons.OK);
                    }
                    break;

                case TipoAcaoItensEditor.Removendo:
                    try
                    {
                        // remove
                        this.Valores.Remove(valorContabil);

                        this.valoresContabeisGrid.DataSource = this.Valores.ToArray();
                        this.valoresContabeisGrid.Reload();
                    }
                    catch (WKConsistenciaException ex)
                    {
                        // The grid is re-synced with Valores before the warning, whatever state
                        // the removal left it in.
                        this.valoresContabeisGrid.DataSource = this.Valores.ToArray();
                        this.valoresContabeisGrid.Reload();

                        ((BaseForm)this.FindForm()).MessageBox(
                            ex.Message,
                            "Não foi possível remover o valor contábil",
                            MessageBoxIcon.Warning,
                            MessageBoxButtons.OK);
                    }
                    // Runs whether the removal succeeded or failed.
                    this.valoresItensEditor.OnInclusao();
                    break;

                default:
                    break;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Invalid when any selected item is already in Valores, compared with Contains, which uses
        /// Equals. An empty selection passes.
        /// </summary>
        private void valorContabilIgualCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            var valoresContabeisSelecionados = this.valorContabilTextBox.ItensSelecionados.ToList();
            e.IsValid = !valoresContabeisSelecionados.Any(x => this.Valores.Contains(x));
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Cancelar ends the whole application, not just this record.
            Application.Exit();
        }

        /// <summary>
        /// Saving happens only if the save validators pass. The code box that is not in use is
        /// unbound, so only the active one writes Codigo during Recupera. Grava then persists the
        /// record, and LimpaCampos prepares the form for the next inclusion.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.formValidator.IsValid)
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    if (Editor.EmInclusao)
                    {
                        // In inclusion codigoTextBox supplies the code, so the new-code box must
                        // not overwrite it.
                        formDataBinder.SetBindProperty(novoCodigoTextBox, string.Empty);
                    }
                    else
                    {
                        formDataBinder.SetBindProperty(codigoTextBox, string.Empty);
                    }

                    Editor.Recupera();
                    Editor.Grava();
                    this.LimpaCampos();
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        private void valoresContabeisCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A group needs at least one value; the error is attached to the picker.
            e.IsValid = this.Valores.Count > 0;
        }

        /// <summary>
        /// The top grid's columns have no MappingName, so their text is produced here. The values
        /// column reads each stored value and joins their Ids with ", "; ids 3 and 12 are shown as
        /// "3, 12".
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // A direct cast, so a non-group data source throws; a null source leaves the cell
            // unchanged.
            var grupoValorContabil = (GrupoValorContabil)e.DataSource;
            if (grupoValorContabil == null)
            {
                return;
            }

            if (e.Column == this.codigoGrupoGridColumn)
            {
                e.Style.Text = grupoValorContabil.Codigo.ToString();
                return;
            }

            if (e.Column == this.descricaoGrupoGridColumn)
            {
                e.Style.Text = grupoValorContabil.Descricao;
                return;
            }

            if (e.Column == this.valoresContabeisGridColumn)
            {
                var valoresContabeis = this.GetValoresContabeis(grupoValorContabil.IdValores);
                e.Style.Text = string.Join(", ", valoresContabeis.Select(x => x.Id).ToArray());
                return;
            }
        }

        /// <summary>
        /// The submenu is cleared first so that repeated openings do not add duplicate items.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// When the user leaves the code box while a company is open, the text is parsed as ushort
        /// and looked up. An existing group is loaded for editing, which switches the screen from
        /// inclusion to change. Parse and lookup errors are swallowed, and e.Cancel is never set,
        /// so focus is always allowed to leave.
        /// </summary>
        private void codigoTextBox_Validating(object sender, CancelEventArgs e)
        {
            // Sai de um controle e busca se existe o codigo na empresa atual
            if (RadarInstance.TemEmpresaAberta)
            {
                try
                {
                    var codigo = ((string)this.codigoTextBox.Text).ParaUshort();
                    var editor = this.Editor as GrupoValorContabilRegistroEditor;

                    GrupoValorContabil existe = editor.GrupoValorContabilBiz.Existe(codigo);

                    if (existe != null)
                    {
                        editor.EditaRegistros(new object[] { existe });
                        return;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns mainMenu and radarCommandList, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects the validators and event handlers. Only
        /// descricaoTextBox gets a fixed binding here; the code boxes are bound at runtime. The
        /// duplicate validator starts disabled and is switched per step in valoresItensEditor_Acao.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new MainMenu(this.components);
            this.arquivoMenuItem = new MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new MenuItem();
            this.arquivoFecharEmpresaMenuItem = new MenuItem();
            this.menuItem7 = new MenuItem();
            this.arquivoSairMenuItem = new MenuItem();
            this.editarMenuItem = new MenuItem();
            this.editarIncluirMenuItem = new MenuItem();
            this.editarExcluirMenuItem = new MenuItem();
            this.editarLimparMenuItem = new MenuItem();
            this.exibirMenuItem = new MenuItem();
            this.exibirBarraFerramentasMenuItem = new MenuItem();
            this.exibirBarraStatusMenuItem = new MenuItem();
            this.menuItem17 = new MenuItem();
            this.exibirAtualizarMenuItem = new MenuItem();
            this.menuItem19 = new MenuItem();
            this.filtroMenuItem = new MenuItem();
            this.exibirConfigurarListaMenuItem = new MenuItem();
            this.ajudaMenuItem = new MenuItem();
            this.ajudaAjudaRadarMenuItem = new MenuItem();
            this.ajudaConteudoIndiceMenuItem = new MenuItem();
            this.menuItem24 = new MenuItem();
            this.ajudaSobreMenuItem = new MenuItem();
            this.radarToolBar = new RadarToolBar();
            this.radarCommandList = new RadarCommandList(this.components);
            this.radarStatusBar = new RadarStatusBar();
            this.wkGrid = new WKGrid();
            this.codigoGrupoGridColumn = new WKGridColumn();
            this.descricaoGrupoGridColumn = new WKGridColumn();
            this.valoresContabeisGridColumn = new WKGridColumn();
            this.acaoLabel = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.codigoTextBox = new WKTextBox();
            this.novoCodigoTextBox = new WKTextBox();
            this.descricaoTextBox = new WKTextBox();
            this.valoresGroupBox = new GroupBox();
            this.valorContabilLabel = new Label();
            this.removerButton = new WKButton();
            this.alterarButton = new WKButton();
            this.adicionarButton = new WKButton();
            this.label4 = new Label();
            this.valorContabilTextBox = new ValorContabilTextBoxSelecaoMultipla();
            this.valoresContabeisGrid = new WKGrid();
            this.codigoGridColumn = new WKGridColumn();
            this.descricaoGridColumn = new WKGridColumn();
            this.cancelarButton = new WKButton();
            this.okButton = new WKButton();
            this.wkSplitter = new WKSplitter();
            this.panel = new Panel();
            this.valoresItensEditor = new ItensEditor();
            this.formDataBinder = new FormDataBinder();
            this.formValidatorValorContabil = new FormValidator();
            this.valorContabilIgualCustomValidator = new CustomValidator();
            this.formValidator = new FormValidator();
            this.codigoRequiredFieldValidator = new RequiredFieldValidator();
            this.descricaoRequiredFieldValidator = new RequiredFieldValidator();
            this.valoresContabeisCustomValidator = new CustomValidator();
            ((ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((ISupportInitialize)(this.wkGrid)).BeginInit();
            this.valoresGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.valoresContabeisGrid)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new MenuItem[] {
                this.arquivoMenuItem,
                this.editarMenuItem,
                this.exibirMenuItem,
                this.ajudaMenuItem});
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new MenuItem[] {
                this.arquivoAbrirEmpresaMenuItem,
                this.arquivoFecharEmpresaMenuItem,
                this.menuItem7,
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
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 3;
            this.arquivoSairMenuItem.Text = "&Sair";
            // 
            // editarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new MenuItem[] {
                this.editarIncluirMenuItem,
                this.editarExcluirMenuItem,
                this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarIncluirMenuItem
            // 
            this.editarIncluirMenuItem.Checked = true;
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarExcluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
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
            this.exibirMenuItem.MenuItems.AddRange(new MenuItem[] {
                this.exibirBarraFerramentasMenuItem,
                this.exibirBarraStatusMenuItem,
                this.menuItem17,
                this.exibirAtualizarMenuItem,
                this.menuItem19,
                this.filtroMenuItem,
                this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.exibirBarraFerramentasMenuItem.Checked = true;
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 0;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.exibirBarraStatusMenuItem.Checked = true;
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 1;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // menuItem17
            // 
            this.radarCommandList.SetCommand(this.menuItem17, null);
            this.menuItem17.Index = 2;
            this.menuItem17.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // menuItem19
            // 
            this.radarCommandList.SetCommand(this.menuItem19, null);
            this.menuItem19.Index = 4;
            this.menuItem19.Text = "-";
            // 
            // filtroMenuItem
            // 
            this.radarCommandList.SetCommand(this.filtroMenuItem, null);
            this.filtroMenuItem.Index = 5;
            this.filtroMenuItem.Shortcut = Shortcut.F9;
            this.filtroMenuItem.Text = "F&iltro";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new EventHandler(this.exibirConfigurarListaMenuItem_Select);
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new MenuItem[] {
                this.ajudaAjudaRadarMenuItem,
                this.ajudaConteudoIndiceMenuItem,
                this.menuItem24,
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
            // menuItem24
            // 
            this.radarCommandList.SetCommand(this.menuItem24, null);
            this.menuItem24.Index = 2;
            this.menuItem24.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre Grupo de Valores Contábeis";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.radarToolBar, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new Size(837, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new Point(0, 521);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new Size(837, 22);
            this.radarStatusBar.TabIndex = 3;
            this.radarStatusBar.Text = "radarStatusBar";
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.wkGrid, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoGrupoGridColumn,
                this.descricaoGrupoGridColumn,
                this.valoresContabeisGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = DockStyle.Top;
            this.wkGrid.Location = new Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new Size(837, 155);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGrupoGridColumn
            // 
            this.codigoGrupoGridColumn.MappingName = null;
            this.codigoGrupoGridColumn.Text = "Código";
            // 
            // descricaoGrupoGridColumn
            // 
            this.descricaoGrupoGridColumn.DefaultWidth = 200;
            this.descricaoGrupoGridColumn.MappingName = null;
            this.descricaoGrupoGridColumn.Text = "Descrição";
            // 
            // valoresContabeisGridColumn
            // 
            this.valoresContabeisGridColumn.DefaultWidth = 250;
            this.valoresContabeisGridColumn.MappingName = null;
            this.valoresContabeisGridColumn.Text = "Valores Contábeis";
            // 
            // acaoLabel
            // 
            this.acaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.acaoLabel, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.acaoLabel, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new Point(12, 10);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new Size(47, 13);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label1, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label2, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new Point(188, 39);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Novo Código:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label3, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Descrição:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, null);
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new Point(76, 32);
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Size = new Size(56, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, null);
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new Point(266, 32);
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Size = new Size(56, 20);
            this.novoCodigoTextBox.TabIndex = 4;
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.descricaoTextBox, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new Point(76, 58);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new Size(745, 20);
            this.descricaoTextBox.TabIndex = 6;
            // 
            // valoresGroupBox
            // 
            this.valoresGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.valoresGroupBox, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.valoresGroupBox, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.valoresGroupBox, null);
            this.radarCommandList.SetCommand(this.valoresGroupBox, null);
            this.valoresGroupBox.Controls.Add(this.valorContabilLabel);
            this.valoresGroupBox.Controls.Add(this.removerButton);
            this.valoresGroupBox.Controls.Add(this.alterarButton);
            this.valoresGroupBox.Controls.Add(this.adicionarButton);
            this.valoresGroupBox.Controls.Add(this.label4);
            this.valoresGroupBox.Controls.Add(this.valorContabilTextBox);
            this.valoresGroupBox.Controls.Add(this.valoresContabeisGrid);
            this.valoresGroupBox.Location = new Point(10, 88);
            this.valoresGroupBox.Name = "valoresGroupBox";
            this.valoresGroupBox.Size = new Size(811, 209);
            this.valoresGroupBox.TabIndex = 7;
            this.valoresGroupBox.TabStop = false;
            this.valoresGroupBox.Text = "Valores Contábeis";
            // 
            // valorContabilLabel
            // 
            this.valorContabilLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.valorContabilLabel, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.valorContabilLabel, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.valorContabilLabel, null);
            this.radarCommandList.SetCommand(this.valorContabilLabel, null);
            this.valorContabilLabel.Location = new Point(187, 161);
            this.valorContabilLabel.Name = "valorContabilLabel";
            this.valorContabilLabel.Size = new Size(612, 13);
            this.valorContabilLabel.TabIndex = 6;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.removerButton, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.removerButton, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new Point(730, 180);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new Size(75, 23);
            this.removerButton.TabIndex = 5;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.alterarButton, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.alterarButton, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new Point(649, 180);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new Size(75, 23);
            this.alterarButton.TabIndex = 4;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.adicionarButton, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.adicionarButton, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new Point(568, 180);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new Size(75, 23);
            this.adicionarButton.TabIndex = 3;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label4, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new Point(6, 161);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Valor Contábil:";
            // 
            // valorContabilTextBox
            // 
            this.valorContabilTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.formDataBinder.SetBindActions(this.valorContabilTextBox, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.valorContabilTextBox, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.valorContabilTextBox, null);
            this.radarCommandList.SetCommand(this.valorContabilTextBox, null);
            this.valorContabilTextBox.DescricaoLabel = this.valorContabilLabel;
            this.valorContabilTextBox.GeneroMasculino = false;
            this.valorContabilTextBox.Location = new Point(87, 154);
            this.valorContabilTextBox.Name = "valorContabilTextBox";
            this.valorContabilTextBox.Size = new Size(94, 20);
            this.valorContabilTextBox.TabIndex = 2;
            this.valorContabilTextBox.TemBotaoF4 = true;
            this.valorContabilTextBox.ZeroComoTodos = false;
            // 
            // valoresContabeisGrid
            // 
            this.valoresContabeisGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.valoresContabeisGrid, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.valoresContabeisGrid, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.valoresContabeisGrid, null);
            this.valoresContabeisGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoGridColumn,
                this.descricaoGridColumn});
            this.radarCommandList.SetCommand(this.valoresContabeisGrid, null);
            this.valoresContabeisGrid.Location = new Point(6, 19);
            this.valoresContabeisGrid.Name = "valoresContabeisGrid";
            this.valoresContabeisGrid.Size = new Size(799, 130);
            this.valoresContabeisGrid.TabIndex = 0;
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 300;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.cancelarButton, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.cancelarButton, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.Location = new Point(746, 303);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new Size(75, 23);
            this.cancelarButton.TabIndex = 9;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            this.cancelarButton.Click += new EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.okButton, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.okButton, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new Point(665, 303);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // wkSplitter
            // 
            this.formDataBinder.SetBindActions(this.wkSplitter, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.wkSplitter, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.wkSplitter, null);
            this.radarCommandList.SetCommand(this.wkSplitter, null);
            this.wkSplitter.Dock = DockStyle.Top;
            this.wkSplitter.Location = new Point(0, 182);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new Size(837, 3);
            this.wkSplitter.TabIndex = 11;
            this.wkSplitter.TabStop = false;
            // 
            // panel
            // 
            this.panel.BorderStyle = BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelarButton);
            this.panel.Controls.Add(this.valoresGroupBox);
            this.panel.Controls.Add(this.descricaoTextBox);
            this.panel.Controls.Add(this.novoCodigoTextBox);
            this.panel.Controls.Add(this.codigoTextBox);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.acaoLabel);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 185);
            this.panel.Name = "panel";
            this.panel.Size = new Size(837, 336);
            this.panel.TabIndex = 0;
            // 
            // valoresItensEditor
            // 
            this.valoresItensEditor.AdicionarButton = this.adicionarButton;
            this.valoresItensEditor.AlterarButton = this.alterarButton;
            this.valoresItensEditor.Grid = this.valoresContabeisGrid;
            this.valoresItensEditor.RemoverButton = this.removerButton;
            this.valoresItensEditor.TipoDadoEdicao = null;
            this.valoresItensEditor.Acao += new ItensEditorEventHandler(this.valoresItensEditor_Acao);
            // 
            // formValidatorValorContabil
            // 
            this.formValidatorValorContabil.Validators.AddRange(new BaseValidator[] {
                this.valorContabilIgualCustomValidator});
            // 
            // valorContabilIgualCustomValidator
            // 
            this.valorContabilIgualCustomValidator.ControlToValidate = this.valorContabilTextBox;
            this.valorContabilIgualCustomValidator.CustomMessage = false;
            this.valorContabilIgualCustomValidator.Enabled = false;
            this.valorContabilIgualCustomValidator.ErrorMessage = "O valor contábil selecionado já foi adicionado.";
            this.valorContabilIgualCustomValidator.CustomValidation += new CustomValidationEventHandler(this.valorContabilIgualCustomValidator_CustomValidation);
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new BaseValidator[] {
                this.codigoRequiredFieldValidator,
                this.descricaoRequiredFieldValidator,
                this.valoresContabeisCustomValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "O código deve ser informado.";
            // 
            // descricaoRequiredFieldValidator
            // 
            this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
            this.descricaoRequiredFieldValidator.CustomMessage = false;
            this.descricaoRequiredFieldValidator.Enabled = true;
            this.descricaoRequiredFieldValidator.ErrorMessage = "A descrição deve ser informada.";
            // 
            // valoresContabeisCustomValidator
            // 
            this.valoresContabeisCustomValidator.ControlToValidate = this.valorContabilTextBox;
            this.valoresContabeisCustomValidator.CustomMessage = false;
            this.valoresContabeisCustomValidator.Enabled = true;
            this.valoresContabeisCustomValidator.ErrorMessage = "Deve ser informado algum valor contábil.";
            this.valoresContabeisCustomValidator.CustomValidation += new CustomValidationEventHandler(this.valoresContabeisCustomValidator_CustomValidation);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this, DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new Size(837, 543);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new Size(600, 530);
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((ISupportInitialize)(this.radarCommandList)).EndInit();
            ((ISupportInitialize)(this.wkGrid)).EndInit();
            this.valoresGroupBox.ResumeLayout(false);
            this.valoresGroupBox.PerformLayout();
            ((ISupportInitialize)(this.valoresContabeisGrid)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
