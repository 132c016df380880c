/*
 * Builds the payroll item editor form. The constructor wires the typed record editor, the grid,
 * the menu commands and the company open and close events. Each time a company opens, the rule box
 * is created (only the first time) from the payroll Windows assembly, and the lookup lists are
 * refilled. MostraRegistros puts the latest history of the selected item into the fields.
 * RecuperaRegistros reads the fields back into a history that is added to the item. The OK button
 * validates, writes and saves the item, optionally opens the incidence copy dialog, then returns
 * the form to inclusion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz.Comparers;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFEvento
{
    /// <summary>
    /// The part of the payroll items' form that joins the two halves: its start, its editor, the
    /// rule box made per company from the payroll's controls, and showing and reading a history.
    /// </summary>
    internal sealed partial class MainForm
    {
        /// <summary>
        /// Maps a vínculo id to its display text. It is refilled from VinculoBiz on every company
        /// open, so its contents follow the company that is open.
        /// </summary>
        private readonly Dictionary<ushort, string> vinculos = new Dictionary<ushort, string>();
        /// <summary>
        /// Like folhas and salarios, this maps each enum value to its numbered text, which Carrega
        /// builds.
        /// </summary>
        private readonly Dictionary<TipoSituacao, string> situacoes = new Dictionary<TipoSituacao, string>();
        private readonly Dictionary<TipoFolha, string> folhas = new Dictionary<TipoFolha, string>();
        private readonly Dictionary<TipoSalario, string> salarios = new Dictionary<TipoSalario, string>();
        private readonly HistoricoRubricaComparer eventoComparer = new HistoricoRubricaComparer();
        /// <summary>
        /// Read through AssemblyFolhaWindows. It must be set before a company opens, because
        /// CriaComponentesDinamicos looks the rule box type up in it.
        /// </summary>
        private Assembly assemblyFolhaWindows;
        private Assembly assemblyFolhaBiz;
        private object grupoEventosBiz;
        /// <summary>
        /// Not null once the rule box exists. CriaComponentesDinamicos checks it so the box is made
        /// only once per form.
        /// </summary>
        private Container componentesDinamicos;
        /// <summary>
        /// Created by reflection, so its Regra, RegraSelecionada and RegistroChanged members are
        /// reached by name. It is null until the first company opens, hence the null-conditional in
        /// MostraRegistro.
        /// </summary>
        private Control regraTextBox;
        /// <summary>
        /// The rule description of the history last shown. When it is null, the value field is
        /// read-only.
        /// </summary>
        private RegraDescricao descricaoAtual;
        /// <summary>
        /// True only while MostraRegistro fills the fields. It is reset in a finally block even
        /// when filling a field throws.
        /// </summary>
        private bool mostrandoRegistro;
        /// <summary>
        /// When this is not null at a successful save, the copy dialog runs from it to the saved
        /// item and it is cleared. Cancel also clears it.
        /// </summary>
        private Evento eventoCopia;
        private AdicionaisBotaoEstendidoForm adicionaisBotaoEstendidoForm;

        public MainForm()
        {
            // The typed editor is created first, because the lines below and the Editor property
            // cast base.Editor to EventoRegistroEditor.
            Editor = new EventoRegistroEditor();
            InitializeComponent();
            // Modulos is a one-element array built from RadarInstance.Modulo on each read.
            Editor.Modulos = Modulos;
            ((RadarRegistroEditor) Editor).StatusBar = radarStatusBar;
            wkGrid.Editor = Editor;
            // These two handlers are where item data moves into the fields and back.
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            radarCommandList.Grid = wkGrid;
            // Binds each menu item, label or toolbar button to a command. incidenciasCommand is
            // bound twice, to a menu item and to a toolbar button.
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(filtroMenuItem, radarCommandList.FiltroCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(editarCopiarMenuItem, copiarEventoCommand);
            radarCommandList.SetCommand(exibirIncidenciasMenuItem, incidenciasCommand);
            radarCommandList.SetCommand(incidenciasToolBarButton, incidenciasCommand);
            radarCommandList.SetCommand(arquivoSincronizarMenuItem, sincronizarTabelaEventosCommand);
            radarCommandList.SetCommand(arquivoInativarMenuItem, inativarRubricasCommand);
            // Runs before the company events are subscribed, since CriaComponentesDinamicos needs
            // AssemblyFolhaWindows to be loaded.
            CarregaAssembliesFolha();
            ConfiguraToolBar();
            if (TabelaEditar)
                Text += " - Tabela do Sistema";
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            RadarInstance.FechouEmpresa += OnFechouEmpresa;
        }

        /// <summary>
        /// Hides the base Editor with the typed one. The getter casts, so it throws
        /// InvalidCastException if base.Editor holds another editor type.
        /// </summary>
        private new EventoRegistroEditor Editor
        {
            get { return (EventoRegistroEditor) base.Editor; }
            set { base.Editor = value; }
        }

        /// <summary>The modules of the program: the one it runs as.</summary>
        private Modulo[] Modulos => new[] { RadarInstance.Modulo };

        private bool PossuiFolha => Modulos.Contains(Modulo.FolhaPagamento);

        /// <summary>
        /// Ponto is true only when Ponto is present and FolhaPagamento is not, so a module list
        /// holding both counts as payroll.
        /// </summary>
        private bool PossuiPonto => Modulos.Contains(Modulo.Ponto) && !PossuiFolha;

        /// <summary>
        /// Asks CalculoBiz again on every read; nothing is cached.
        /// </summary>
        private LimitesCalculos Limites => Editor.CalculoBiz.GetLimitesCalculos();

        private bool TabelaEditar => Editor.TabelaEditar;

        /// <summary>The history whose values the fields show.</summary>
        private HistoricoRubrica HistoricoEdicao { get; set; }

        private Assembly AssemblyFolhaWindows => assemblyFolhaWindows;

        private Assembly AssemblyFolhaBiz => assemblyFolhaBiz;

        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        private AdicionaisBotaoEstendidoForm AdicionaisBotaoEstendidoForm => adicionaisBotaoEstendidoForm ?? (adicionaisBotaoEstendidoForm = new AdicionaisBotaoEstendidoForm());

        /// <summary>
        /// Matches a substring of the rule class name, so any rule whose name contains
        /// SaldoBancoHoras counts. A null rule gives false.
        /// </summary>
        private static bool EhRegraSaldoBancoHoras(string regra) => regra != null && regra.Contains("SaldoBancoHoras");

        /// <summary>
        /// The rule box and the lists are ready before LimpaCampos puts the editor into inclusion.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            CriaComponentesDinamicos();
            CarregaListas();
            SetDataSourceFiltro();
            LimpaCampos();
        }

        /// <summary>The rule box, from the payroll's controls, for the company opened.</summary>
        private void CriaComponentesDinamicos()
        {
            if (componentesDinamicos != null)
                return;
            componentesDinamicos = new Container();
            // GetType is called with throwOnError set to true, so a missing type raises an
            // exception instead of returning null. The box is built with its parameterless
            // constructor.
            regraTextBox = (Control) Activator.CreateInstance(AssemblyFolhaWindows.GetType("WK.Radar.Folha.Windows.RegraTextBox", true));
            regraTextBox.Location = new System.Drawing.Point(90, 96);
            regraTextBox.Width = 300;
            // The handler is attached by reflection because the type is known only at run time.
            // The event must have the plain EventHandler signature, or AddEventHandler throws.
            regraTextBox.GetType().GetEvent("RegistroChanged").AddEventHandler(regraTextBox, new EventHandler(regraTextBox_RegistroChanged));
            principalTabPage.Controls.Add(regraTextBox);
            // Adding the box to the container ties its disposal to componentesDinamicos.
            componentesDinamicos.Add(regraTextBox);
        }

        private void CarregaListas()
        {
            vinculos.Clear();
            foreach (var vinculo in Editor.VinculoBiz.Busca())
                vinculos[(ushort) vinculo.Id] = vinculo.ToString();
            Carrega(situacoes);
            Carrega(folhas);
            Carrega(salarios);
        }

        /// <summary>
        /// Clears the dictionary and refills it with every value of T. T must be an enum type, or
        /// Enum.GetValues throws at run time.
        /// </summary>
        private static void Carrega<T>(Dictionary<T, string> lista) where T : struct
        {
            lista.Clear();
            foreach (Enum valor in Enum.GetValues(typeof(T)))
                lista[(T) (object) valor] = $"{Convert.ToInt32(valor) + 1:00} {valor.GetDescricao()}";
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record is shown. A record that is not an Evento is ignored.
            var evento = e.Registros[0].Editado as Evento;
            if (evento == null)
                return;
            // A new item with code 0 gets a suggested code, but only while a company is open.
            if (Editor.EmInclusao && evento.Codigo == 0 && RadarInstance.TemEmpresaAberta)
                evento.Codigo = Editor.EventoBiz.SugereNovoCodigo();
            // An unset first history month defaults to the current month.
            if (evento.HistoricoInicial == MesAno.MinValue)
                evento.HistoricoInicial = new MesAno(DateTime.Today);
            // MesAno.MaxValue selects the latest history, which is the one in force.
            MostraRegistro(evento, evento.GetHistorico(MesAno.MaxValue));
            codigoTextBox.Enabled = Editor.EmInclusao;
            // The differences and history buttons need a saved item, so they are disabled during
            // inclusion.
            diferencasButton.Enabled = historicoButton.Enabled = !Editor.EmInclusao;
        }

        /// <summary>Shows the history's values in the fields.</summary>
        private void MostraRegistro(Evento evento, HistoricoRubrica historico)
        {
            mostrandoRegistro = true;
            try
            {
                HistoricoEdicao = historico;
                formDataBinder.Mostra(historico);
                historicoTextBox.MesAno = historico.Inicio;
                tipoEventoComboBox.TipoEventoSelecionado = historico.Tipo;
                tipoHorasComboBox.TipoHorasSelecionado = historico.TipoHoras;
                // Null-conditional because the rule box exists only after a company opens. Regra
                // is set by reflection.
                regraTextBox?.GetType().GetProperty("Regra").SetValue(regraTextBox, historico.Regra, null);
                // A null rule is looked up as an empty string.
                descricaoAtual = Editor.GetRegraDescricao(historico.Regra ?? string.Empty);
                mediaEventoTextBox.IdMediaEvento = historico.IdMediaEvento;
                adicionalTextBox.IdsSelecionados = historico.IdsAdicionais;
                selecaoCBOTextBox.ItensSelecionados = historico.GetCBOs();
                // Each pair of list boxes is refilled from the full dictionary against the
                // history's list of keys.
                Mostra(vinDispoListBox, vinSelecListBox, vinculos, historico.Vinculos);
                Mostra(sitDispoListBox, sitSelecListBox, situacoes, historico.Situacoes);
                Mostra(folDispoListBox, folSelecListBox, folhas, historico.TiposFolha);
                Mostra(salDispoListBox, salSelecListBox, salarios, historico.TiposSalario);
                // Proportionalizations reuse the situation texts.
                Mostra(propDispoListBox, propSelecListBox, situacoes, historico.Proporcionalizacoes);
                // Each check box is enabled only when its selected box has items.
                vinCheckBox.Enabled = vinSelecListBox.Items.Count != 0;
                sitCheckBox.Enabled = sitSelecListBox.Items.Count != 0;
                folCheckBox.Enabled = folSelecListBox.Items.Count != 0;
                salCheckBox.Enabled = salSelecListBox.Items.Count != 0;
            }
            finally
            {
                mostrandoRegistro = false;
            }
            // The value field is editable only when a description exists and it allows values, the
            // rule is a bank-hours balance, or its group is Percentual or Adicional. With no
            // description, the field is always read-only.
            valorTextBox.ReadOnly = descricaoAtual == null || !(descricaoAtual.HabilitarCampoValor || EhRegraSaldoBancoHoras(historico.Regra) || descricaoAtual.Grupo == TipoGrupoRegra.Percentual || descricaoAtual.Grupo == TipoGrupoRegra.Adicional);
            if (descricaoAtual != null)
                ConfiguraCamposAdicionalMedia(descricaoAtual.TipoMedia, descricaoAtual.TipoAdicional, descricaoAtual.Grupo, descricaoAtual.Id.ClassName);
            else
                ConfiguraCamposAdicionalMedia(TipoMedia.Nenhum, TipoAdicional.Nenhum, TipoGrupoRegra.Nenhum);
        }

        /// <summary>
        /// Keeps dictionary order and puts only the texts, not the keys, into the boxes. An item
        /// goes to the selected box when its key is in marcados, and to the available box
        /// otherwise.
        /// </summary>
        private static void Mostra<T>(ListBox disponiveis, ListBox selecionados, Dictionary<T, string> todos, List<T> marcados)
        {
            disponiveis.Items.Clear();
            selecionados.Items.Clear();
            foreach (var item in todos)
                (marcados.Contains(item.Key) ? selecionados : disponiveis).Items.Add(item.Value);
        }

        /// <summary>A history of the item being edited with the fields' values, from the month shown.</summary>
        private HistoricoRubrica RecuperaRegistro()
        {
            // Starts from the first selected item of the editor, not from the event's records.
            var evento = (Evento) Editor.Selecionados[0].Editado;
            var historico = new HistoricoRubrica(evento);
            formDataBinder.Recupera(historico);
            historico.Inicio = historicoTextBox.MesAno;
            // The note is kept only if the start month is unchanged. For example, moving a history
            // from month A to month B clears its note.
            historico.Observacao = HistoricoEdicao?.Inicio == historico.Inicio ? HistoricoEdicao.Observacao : string.Empty;
            historico.Tipo = tipoEventoComboBox.TipoEventoSelecionado;
            historico.TipoHoras = tipoHorasComboBox.TipoHorasSelecionado;
            // The selected rule is read by reflection, because the rule box type is loaded at run
            // time.
            var regra = (RegraDescricao) ReflectionHelper.GetPropertyValue(regraTextBox, "RegraSelecionada");
            // With no rule selected, the history stores an empty class name and group Nenhum.
            historico.Regra = regra?.Id.ClassName ?? string.Empty;
            historico.GrupoRegra = regra?.Grupo ?? TipoGrupoRegra.Nenhum;
            // Hidden media or adicional fields store 0 or an empty array, so values left over from
            // another rule are dropped.
            historico.IdMediaEvento = mediaEventoTextBox.Visible ? mediaEventoTextBox.IdMediaEvento : (ushort) 0;
            historico.IdsAdicionais = adicionalTextBox.Visible ? adicionalTextBox.IdsSelecionados : new ushort[0];
            RecuperaFiltros(historico);
            RecuperaProporcionalizacoes(historico);
            RecuperaInfoSemHistorico(historico);
            return historico;
        }

        /// <summary>The fields go into the history of the month shown, and the item takes its latest history.</summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            var evento = (Evento) e.Registros[0].Editado;
            var historico = RecuperaRegistro();
            // After the history is added, the item takes the values of its latest history. These
            // can differ from the one just edited when a later history exists.
            evento.AdicionaHistorico(historico);
            evento.AplicaHistorico(evento.GetHistorico(MesAno.MaxValue));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Stops at the first failing check: the validator's message first, then the history
            // checks.
            if (!formValidator.IsValid)
            {
                MessageBox(formValidator.ErrorMessage, Text, MessageBoxIcon.Exclamation);
                return;
            }
            if (!VerificaHistoricosRubrica())
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Reads the fields into the item before writing. When Grava fails, the method
                // returns and the fields are kept.
                Editor.Recupera();
                if (!Editor.Grava())
                    return;
                // The item is read again after the save and used as the copy target.
                var salvo = (Evento) Editor.Selecionados[0].Editado;
                if (eventoCopia != null)
                {
                    // The copy dialog runs modally and is disposed before the fields are cleared.
                    using (var form = new CopiaGrupoIncidenciaForm(eventoCopia, salvo))
                        form.ShowDialog(this);
                    eventoCopia = null;
                }
                LimpaCampos();
            }
            finally
            {
                // The cursor is restored on every exit, including the early return after a failed
                // save.
                Cursor = Cursors.Default;
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            eventoCopia = null;
            LimpaCampos();
        }

        public override void LimpaCampos()
        {
            // Clears the fields, then starts a new inclusion, so after a save or cancel the form
            // always waits for a new item.
            base.LimpaCampos();
            Editor.OnInclusao();
        }

        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Each grid row must hold an Evento, or the cast throws. Columns not listed below keep
            // their default text.
            var evento = (Evento) e.DataSource;
            if (e.Column == codigoGridColumn)
                e.Style.Text = evento.Codigo.ToString();
            else if (e.Column == descricaoGridColumn)
                e.Style.Text = evento.Descricao;
            else if (e.Column == tipoGridColumn)
                e.Style.Text = evento.Tipo.GetDescricao();
            else if (e.Column == regraGridColumn)
                e.Style.Text = Editor.GetNomeRegra(evento);
            else if (e.Column == inativoGridColumn)
                e.Style.Text = evento.Inativo ? "Sim" : "Não";
        }

        private void exibirEventoseSocialMenuItem_Click(object sender, EventArgs e)
        {
            VisualizaEventoseSocial();
        }

        
    }
}
