/*
 * Shows and edits collective ASO records through one ASOColetivoRegistroEditor that the grid
 * shares. When records move between the form and the editor, the editor raises MostraRegistros and
 * RecuperaRegistros. The handlers let formDataBinder copy the bound fields, then copy UF, agentes
 * nocivos and exams by hand. Per company, a FiltroHelper and its filter form are built when a
 * company is opened. That helper is stored on the editor. OK validates, copies the form into the
 * record, saves with a progress dialog, then puts the editor back into inclusion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace FPASO {
    public sealed partial class ASOColetivoUserControl : ASOUserControl {
        /// <summary>
        /// Created before InitializeComponent and kept for the control's lifetime. The grid, the
        /// record events and the filter helper all go through this one instance.
        /// </summary>
        private readonly ASOColetivoRegistroEditor editor;
        internal override ASORegistroEditor Editor {
            get { return editor; }
        }
        public override Label AcaoLabel {
            get { return acaoLabel; }
        }

        public override Button AcceptButton {
            get { return okButton; }
        }

        public override Button CancelButton {
            get { return cancelarButton; }
        }

        public override System.Windows.Forms.Control DataParentControl {
            get { return dataPanel; }
        }

        public override WK.Windows.Forms.WKGrid Grid {
            get { return wkGrid; }
        }

        /// <summary>
        /// Kept on the editor rather than on the control. It stays null until AdicionaCamposFiltro
        /// builds it, and callers check for that.
        /// </summary>
        private WK.Windows.Filtro.FiltroHelper<WK.Radar.Objetos.ASO> FiltroHelper {
            get {
                return editor.FiltroHelper;
            }
            set {
                editor.FiltroHelper = value;
            }
        }

        /// <summary>
        /// Does nothing until the filter is built. It gives the helper only the ASO items of the
        /// editor's data source, since OfType drops anything else, then reapplies the current
        /// filter fields.
        /// </summary>
        public override void SetDataSourceFiltro() {
            if (FiltroHelper != null) {
                var dataSource = Editor.DataSource as IEnumerable;
                IEnumerable<WK.Radar.Objetos.ASO> atestados = dataSource.OfType<WK.Radar.Objetos.ASO>();
                FiltroHelper.SetDataSource(atestados);
                FiltroHelper.FiltrarCampos();
            }
        }
        
        /// <summary>
        /// Handlers are attached before OnInclusao, so any MostraRegistros raised while entering
        /// inclusion already reaches this control.
        /// </summary>
        public ASOColetivoUserControl() {
           editor = new ASOColetivoRegistroEditor();

            this.InitializeComponent();

            ((WK.Windows.Forms.RegistroEditor)this.editor).MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnMostraRegistros);
            ((WK.Windows.Forms.RegistroEditor)this.editor).RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnRecuperaRegistros);

            // Set after InitializeComponent because wkGrid is only created there.
            this.wkGrid.Editor = this.editor;
            formValidator.Modulo = WK.Radar.Modulo.eSocial;

            this.resultadoComboBox.EnumType = typeof(WK.Radar.Objetos.TipoResultadoAtestadoExame);
            
            // The entry field offers only medico coordenador third parties, while the filter field
            // built in AdicionaCamposFiltro uses MedicoResponsavel.
            coordenadorTextBox.Filtro = new WK.Radar.Objetos.TerceiroFiltro() {
                TipoTerceiro = WK.Radar.Objetos.TipoTerceiro.SaudeSegurancaTrabalhador,
                TipoSegurancaTrabalhador = WK.Radar.Folha.Objetos.TipoSegurancaTrabalhador.MedicoCoordenador
            };

            // Unsubscribed in Dispose. The check below handles a company that was already open
            // when the control was built.
            WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
            if (WK.Radar.RadarInstance.TemEmpresaAberta)
                this.AdicionaCamposFiltro(WK.Radar.RadarInstance.EmpresaAtual);

            ((WK.Windows.Forms.RegistroEditor)this.editor).OnInclusao();
        }

        /// <summary>
        /// Wired to the Cancelar button, and it ends the whole application.
        /// </summary>
        private void OnSair(object sender, EventArgs e) {
            Application.Exit();
        }

        public override void SetFocusInPrimeiroControle() {
            this.dataAtestadoTextBox.Focus();
        }

        /// <summary>
        /// The binder fills the bound properties first. UF, agentes nocivos and exams have no bind
        /// property, so they are written here onto the edited object of the first record only.
        /// </summary>
        private void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e) {
            this.formDataBinder.Recupera(e.Registros);

            var atestado = (WK.Radar.Objetos.ASO) e.Registros[0].Editado;
            atestado.UF = this.UFComboBox.EstadoSelecionado;
            atestado.AgentesNocivos = this.agentesNocivosTextBox.ItensSelecionados.Select(x => x.Id).ToList();
            atestado.Exames = this.examesUserControl.GetExames();
        }
        /// <summary>
        /// Mirror of OnRecuperaRegistros, reading from the record's initial object. The exams
        /// control gets the date after Mostra has filled dataAtestadoTextBox, and before SetExames,
        /// so the exams see the shown record's date.
        /// </summary>
        private void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e) {
            this.formDataBinder.Mostra(e.Registros);
            WK.Radar.Objetos.ASO atestado = (WK.Radar.Objetos.ASO)e.Registros[0].Inicial;
            this.agentesNocivosTextBox.SetIdsSelecionados(atestado.AgentesNocivos);
            this.UFComboBox.EstadoSelecionado = atestado.UF;
            this.examesUserControl.DataAtestado = this.dataAtestadoTextBox.Data;
            this.examesUserControl.SetExames(atestado.Exames);
            
            if (Editor.EmInclusao) {
                this.wkGrid.Selections.Clear();
                this.dataAtestadoTextBox.Focus();
            } else
                HabilitaControles(Editor.EmInclusao, atestado);
        }


        /// <summary>
        /// Runs for each company opened and may run again for the same one. Building a new helper
        /// drops the previous one, along with its OnFiltrar subscription's target and form.
        /// </summary>
        public override void AdicionaCamposFiltro(WK.Radar.AbreEmpresaResult empresa) {
            //Verifica se os filtros já estão inicializados para aquela empresa
            //Como esse método será disparado sempre que o controle ficar visível,
            //deve-se verificar se a empresa atual é a empresa que está no objeto de filtro
            if (this.FiltroHelper != null) {
                // Same company means the fields and form already exist, so nothing is rebuilt.
                if (((WK.Radar.AbreEmpresaResult)this.FiltroHelper.EmpresaAtual).Empresa == empresa.Empresa)
                    return;
            }

            this.FiltroHelper = new WK.Windows.Filtro.FiltroHelper<WK.Radar.Objetos.ASO>("FiltroASOColetivo", empresa);

            this.FiltroHelper.OnFiltrar += this.OnFiltrar<WK.Radar.Objetos.ASO>;

            WK.Radar.Objetos.TerceiroFiltro filtroMedico = new WK.Radar.Objetos.TerceiroFiltro() {
                TipoTerceiro = WK.Radar.Objetos.TipoTerceiro.SaudeSegurancaTrabalhador,
                TipoSegurancaTrabalhador = WK.Radar.Folha.Objetos.TipoSegurancaTrabalhador.MedicoResponsavel
            };

            FiltroHelper.AdicionaCampo(x => x.Codigo).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Alto).ComDescricao("Código: ")
                .ComControl("asoc_cod").MaskedTextBox("####-######", true);

            // The employee filter cannot compare Id directly, because employees sit inside each
            // ASO's exams. OnFiltrarFuncionario does the matching.
            FiltroHelper.AdicionaCampo(x => x.Id).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Alto).ComDescricao("Empregado: ")
            .FiltroCustom(OnFiltrarFuncionario).ComControl("asoc_emp").F4TextBoxSelecaoMultipla<WK.Radar.Objetos.FuncionarioSimplificado, WK.Radar.Windows.FuncionarioTextBoxSelecaoMultipla>(x => x.Id);

            // Data and Validade are matched as strings, not as date ranges.
            FiltroHelper.AdicionaCampo(x => x.Data).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("Data: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.String).ComControl("asoc_dt").DataTextBox(WK.Windows.Forms.TipoDataTextBox.Data);

            FiltroHelper.AdicionaCampo(x => x.Validade).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("Validade: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.String).ComControl("asoc_val").DataTextBox(WK.Windows.Forms.TipoDataTextBox.Data);

            FiltroHelper.AdicionaCampo(x => x.Tipo).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("Tipo: ")
                .ComControl("asoc_tp").BaseEnumComboBox<WK.Radar.Objetos.TipoAtestadoExame>();

            FiltroHelper.AdicionaCampo(x => x.Resultado).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("Resultado: ")
                .ComControl("asoc_res").BaseEnumComboBox<WK.Radar.Objetos.TipoResultadoAtestadoExame>();

            FiltroHelper.AdicionaCampo(x => x.Medico).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("Médico: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.String).ComControl("asoc_med").WKTextBox();

            FiltroHelper.AdicionaCampo(x => x.CRMMedico).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("CRM: ")
                .ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.String).ComControl("asoc_crm").WKTextBox();

            FiltroHelper.AdicionaCampo(x => x.IdCoordenador).ComPrioridade(WK.Windows.Filtro.Enums.PrioridadeFiltro.Media).ComDescricao("Coordenador: ")
                    .ComControl("asoc_coo").F4TextBoxSelecaoMultipla<WK.Radar.Objetos.TerceiroBase, WK.Radar.Windows.TerceiroTextBoxSelecaoMultipla>(x => x.Id, filtroMedico);

            // Stored in the inherited FiltroForm. The title, help directory, help key and size are
            // fixed here.
            this.FiltroForm = this.FiltroHelper.MontarForm("Filtro de Atestados Coletivos", WK.Radar.RadarInstalacao.DiretorioAjuda,
                                                            WK.Radar.RadarInstance.Modulo.ToString() + ".ContextHelp", WK.Windows.Filtro.Enums.TamanhoTelaFiltro.PequenoVertical);
        }

        /// <summary>
        /// Takes the Ids of the selected FuncionarioSimplificado values, skipping values of any
        /// other type. It keeps an ASO when at least one of its exams passes ContemGeneric against
        /// that exam's employee list.
        /// </summary>
        private static IEnumerable<WK.Radar.Objetos.ASO> OnFiltrarFuncionario(object sender, WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<WK.Radar.Objetos.ASO> args) {
            IEnumerable<uint> ids = args.CampoFiltro.Valores.OfType<WK.Radar.Objetos.FuncionarioSimplificado>().Select(x => x.Id);
            return args.ListaFiltrada.Where(x => x.Exames.Any(y => WK.CollectionHelper.ContemGeneric(ids, y.Funcionarios)));
        }

        private void HabilitaControles(bool emInclusao, WK.Radar.Objetos.ASO atestado) {

        }

        /// <summary>
        /// Nothing happens unless every validator passes. Recupera must run before Grava so the
        /// record holds the form's values. The tag carries the progress form's remote handler into
        /// Grava. The dialog is then shown modally, and afterwards the editor returns to inclusion.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            if (formValidator.IsValid) {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    using (var progressForm = new WK.Radar.Windows.ProgressBarForm())
                    {
                        var tag = new ASOColetivoRegistroEditorTag(progressForm.GetRemoteEventHandler());
                        Editor.Recupera();
                        Editor.Grava(tag);
                        progressForm.ShowDialog(FindForm());
                        Editor.OnInclusao();
                    }
                }
                finally
                {
                    // Runs even if saving throws, so the wait cursor never stays on.
                    Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// Keeps the exams control's date in step with the date box after each edit, not only when
        /// a record is shown.
        /// </summary>
        private void dataAtestadoTextBox_Validated(object sender, EventArgs e) {
            this.examesUserControl.DataAtestado = this.dataAtestadoTextBox.Data;
        }

        /// <summary>
        /// The Coordenador column has no mapping name, so its text is filled here. Each cell reads
        /// the third party by IdCoordenador and shows its name, or an empty string when none is
        /// found.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e) {
            WK.Radar.Objetos.ASO atestado = e.DataSource as WK.Radar.Objetos.ASO;

            if (atestado == null)
                return;

            if (e.Column == coordenadorGridColumn) {
                var coordenador = Editor.TerceiroBiz.Le(atestado.IdCoordenador);
                e.Style.Text = (coordenador != null) ? coordenador.Nome : String.Empty;
            }
        }

        /// <summary>
        /// The designer starts the exams control disabled. It is enabled for any type other than
        /// nenhum, and the chosen type is passed on to it as well.
        /// </summary>
        private void tipoAtestadoComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            examesUserControl.Enabled = (WK.Radar.Folha.Objetos.TipoAtestado)tipoAtestadoComboBox.TipoAtestadoSelecionado != WK.Radar.Folha.Objetos.TipoAtestado.nenhum;
            examesUserControl.SetTipoExame(tipoAtestadoComboBox.TipoAtestadoSelecionado);
        }
    }
}
