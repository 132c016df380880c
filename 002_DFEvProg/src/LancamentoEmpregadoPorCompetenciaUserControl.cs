/*
 * Lets the user list and edit the programmed rubric lines of one employee for one month and one
 * folha type. AtualizaEventosProgramadosCalculo rebuilds evtosProgsFunc from
 * EvtosProgramadosBiz.Busca once employee, month and folha type are complete, and
 * OnListaEvtosProgsAlterada shows an array copy of that list in the grid. The ItensEditor's Acao
 * event moves values between the line boxes and the EvtoProgramadoCalculoAcaoTag under edit. Each
 * add, change or removal is appended to evtosProgsFuncGravar, which EvtosProgsFuncGravar exposes
 * and which the host form's validators require to be non-empty. Editor must be assigned before the
 * grid paints or any handler runs, since most of them call into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using Syncfusion.Windows.Forms.Grid;

namespace DFEvProg
{
  /// <summary>
  /// The Rubricas group starts disabled. AtualizaEventosProgramadosCalculo enables it when the
  /// filter is complete, and OnMostraRegistros disables it for an employee Id of 0.
  /// </summary>
  public class LancamentoEmpregadoPorCompetenciaUserControl : DataUserControl
  {
    /// <summary>
    /// Holds the lines shown in the grid. The grid receives only a ToArray snapshot, so any change
    /// here must be followed by OnListaEvtosProgsAlterada to become visible.
    /// </summary>
    private List<EvtoProgramadoCalculoAcaoTag> evtosProgsFunc = new List<EvtoProgramadoCalculoAcaoTag>();
    /// <summary>
    /// Journal of pending actions, each tag carrying its TipoAcao. One tag can appear several
    /// times, for example once as Incluindo and again as Alterando. Every reload and every company
    /// close empties it, so pending entries are dropped when the filter changes.
    /// </summary>
    private List<EvtoProgramadoCalculoAcaoTag> evtosProgsFuncGravar = new List<EvtoProgramadoCalculoAcaoTag>();
    /// <summary>
    /// Source of event and cost-centre lookups, value-field setup, searches and the selected
    /// records. It is dereferenced without null checks throughout.
    /// </summary>
    private FuncEvtoProgramadoRegistroEditor editor;
    /// <summary>
    /// Kept only so RemoveFormValidator can take back the six validators that SetFormValidator
    /// added to it.
    /// </summary>
    private WK.Windows.Forms.Validators.FormValidator mainFormValidator;
    private WK.Windows.Forms.Validators.CustomValidator evtoIntegracaoCustomValidator;
    private WK.Windows.Forms.Validators.RequiredFieldValidator funcionarioRequiredFieldValidator;
    private WK.Windows.Forms.Validators.RequiredFieldValidator competenciaRequiredFieldValidator;
    private WK.Windows.Forms.Validators.CompareValidator tipoFolhaCompareValidator;
    private WK.Windows.Forms.Validators.CustomValidator referenciaCustomValidator;
    private WK.Windows.Forms.Validators.CustomValidator eventosProgramadosCustomValidator;
    /// <summary>
    /// While true, funcionarioTextBox_RegistroChanged ignores changes, so that setting the employee
    /// from code does not start another EditaRegistros round.
    /// </summary>
    private bool editandoRegistro;
    // The month whose lines are listed (the box's month at the last reload).
    private Competencia competenciaListada;
    private IContainer components = (IContainer) null;
    private WK.Windows.Forms.WKToolTipLabel descEmpregadoLabel;
    private GroupBox eventosGroupBox;
    private Label descRefLabel;
    private ValorRegraControl valorCalculoTextBox;
    private ValorRegraControl valorReferenciaTextBox;
    private WK.Windows.Forms.WKToolTipLabel descCentroCustoLabel;
    private WK.Windows.Forms.WKToolTipLabel descEventoLabel;
    private CentroCustoTextBox centroCustoTextBox;
    private Button removerButton;
    private Button alterarButton;
    private Button adicionarButton;
    private Label label10;
    private Label label9;
    private Label label8;
    private Label label7;
    private EventoTextBox eventoTextBox;
    private WKGrid evtosProgsGrid;
    private TipoTratamentoRedundanciaComboBox tipoTratamentoRedundanciaComboBox;
    private WK.Windows.Forms.CompetenciaTextBox referenciaTextBox;
    private TipoFolhaComboBox tipoFolhaComboBox;
    private WK.Windows.Forms.CompetenciaTextBox compInicialTextBox;
    private FuncionarioTextBox funcionarioTextBox;
    private Label label6;
    private Label label5;
    private Label label4;
    private Label label2;
    private Label label1;
    private WKGridColumn codEventoGridColumn;
    private WKGridColumn descEventoGridColumn;
    private WKGridColumn vlrRefGridColumn;
    private WKGridColumn vlrCalcGridColumn;
    private WKGridColumn codCentroCustoGridColumn;
    private WKGridColumn descCentroCustoGridColumn;
    private WK.Windows.Forms.FormDataBinder formDataBinder;
    private WK.Windows.Forms.Validators.FormValidator formValidator;
    private WK.Windows.Forms.ItensEditor evtoProgItensEditor;
    private WK.Windows.Forms.Validators.RequiredFieldValidator eventoRequiredFieldValidator;
    private WK.Windows.Forms.Validators.CustomValidator valorReferenciaCustomValidator;
    private WK.Windows.Forms.Validators.CustomValidator valorCalculadoCustomValidator;
    private WK.Windows.Forms.Validators.CompareValidator tipoTratamentoRedundanciaCompareValidator;
    private WKTextBox observacoesTextBox;
    private Label label11;
    private WKGridColumn obsEventoGridColumn;
    private WKGridColumn origemGridColumn;
    private CheckBox saldoRescisaoCheckBox;
    private WKGridColumn saldoGridColumn;
    private Button valoresDataButton;

    public LancamentoEmpregadoPorCompetenciaUserControl() {
      this.InitializeComponent();
      // InitializeComponent sets TipoDadoEdicao to null, so this assignment has to come after it.
      this.evtoProgItensEditor.TipoDadoEdicao = typeof (EvtoProgramadoCalculoAcaoTag);
      // Both handlers are removed again in Dispose.
      RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
      RadarInstance.FechouEmpresa += new EmpresaEventHandler(this.OnFechouEmpresa);
      this.formValidator.Modulo = default(Modulo);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public FuncEvtoProgramadoRegistroEditor Editor {
      get {
        return this.editor;
      }
      set {
        this.editor = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public FuncionarioTextBox FuncionarioTextBox {
      get {
        return this.funcionarioTextBox;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public TipoFolhaComboBox TipoFolhaCombobox {
      get {
        return this.tipoFolhaComboBox;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WK.Windows.Forms.CompetenciaTextBox ReferenciaTextBox {
      get {
        return this.referenciaTextBox;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Competencia CompetenciaAtual {
      get {
        return this.compInicialTextBox.Competencia;
      }
      set {
        this.compInicialTextBox.Competencia = value;
        this.AtualizaEventosProgramadosCalculo();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public List<EvtoProgramadoCalculoAcaoTag> EvtosProgsFuncGravar {
      get {
        return this.evtosProgsFuncGravar ?? (this.evtosProgsFuncGravar = new List<EvtoProgramadoCalculoAcaoTag>());
      }
    }

    /// <summary>
    /// Returns a new Funcionario when nothing is selected, so callers can read Id and IdFilial
    /// without a null check.
    /// </summary>
    private Funcionario FuncionarioAtual {
      get {
        return this.funcionarioTextBox.FuncionarioSelecionado ?? new Funcionario();
      }
    }

    /// <summary>
    /// Only redraws the grid from the current list; no search is made.
    /// </summary>
    private void OnInicializouEmpresa(object sender, EmpresaEventArgs e) {
      this.OnListaEvtosProgsAlterada(false);
    }

    /// <summary>
    /// Both the shown lines and the pending journal are discarded before the grid is redrawn.
    /// </summary>
    private void OnFechouEmpresa(object sender, EmpresaEventArgs e) {
      this.evtosProgsFunc.Clear();
      this.evtosProgsFuncGravar.Clear();
      this.OnListaEvtosProgsAlterada(false);
    }

    /// <summary>
    /// Only the first record's Inicial is used, and only when it is a FuncionarioSimplificado. The
    /// flag covers the IdFuncionario assignment, which raises RegistroChanged.
    /// </summary>
    public override void OnMostraRegistros(RegistroEventArgs e) {
      this.editandoRegistro = true;
      FuncionarioSimplificado funcionario = e.Registros[0].Inicial as FuncionarioSimplificado;
      if (funcionario != null) {
        this.funcionarioTextBox.IdFuncionario = funcionario.Id;
        this.AtualizaEventosProgramadosCalculo();
        this.HabilitaSaldoRescisao();
        // An employee Id of 0 leaves the line group unusable even after the reload.
        if (funcionario.Id == 0)
            this.eventosGroupBox.Enabled = false;
      }
      this.editandoRegistro = false;
    }

    /// <summary>
    /// Handing values back is left entirely to the form binder.
    /// </summary>
    public override void OnRecuperaRegistros(RegistroEventArgs e) {
      this.formDataBinder.Recupera(e.Registros);
    }

    /// <summary>
    /// Fills the columns whose MappingName is null. A rubric that cannot be found shows "-" in red
    /// in the code column and a red message in the description column. A line without
    /// EvtoProgramado is looked up as id 0.
    /// </summary>
    private void evtosProgsGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
      EvtoProgramadoCalculoAcaoTag tag = e.DataSource as EvtoProgramadoCalculoAcaoTag;
      if (tag == null)
        return;
      if (e.Column == this.codEventoGridColumn) {
        EventoSistema evento = this.Editor.LeEvento((ushort) ((tag.EvtoProgramado == null) ? 0 : tag.EvtoProgramado.IdEvento));
        if (evento != null)
          e.Style.Text = evento.Codigo.ToString();
        else {
          e.Style.Text = "-";
          e.Style.TextColor = Color.Red;
        }
      }
      else if (e.Column == this.descEventoGridColumn) {
        EventoSistema evento = this.Editor.LeEvento((ushort) ((tag.EvtoProgramado == null) ? 0 : tag.EvtoProgramado.IdEvento));
        if (evento != null)
          e.Style.Text = evento.Descricao;
        else {
          e.Style.Text = "Rubrica não encontrada";
          e.Style.TextColor = Color.Red;
        }
      }
      else if (e.Column == this.codCentroCustoGridColumn) {
        // Cost-centre cells are written only for an id above 0; otherwise they stay blank. The
        // code column shows the cost centre's Id.
        int? idCentroCusto = tag.EvtoProgramado == null ? new int?() : new int?(tag.EvtoProgramado.IdCentroCusto);
        if (idCentroCusto.GetValueOrDefault() > 0 && idCentroCusto.HasValue) {
          CentroCusto centroCusto = this.Editor.LeCentroCustos(tag.EvtoProgramado.IdCentroCusto);
          if (centroCusto != null) {
            e.Style.Text = centroCusto.Id.ToString();
            return;
          }
          e.Style.Text = "-";
          e.Style.TextColor = Color.Red;
        }
      }
      else if (e.Column == this.descCentroCustoGridColumn) {
        int? idCentroCusto = tag.EvtoProgramado == null ? new int?() : new int?(tag.EvtoProgramado.IdCentroCusto);
        if (idCentroCusto.GetValueOrDefault() > 0 && idCentroCusto.HasValue) {
          CentroCusto centroCusto = this.Editor.LeCentroCustos(tag.EvtoProgramado.IdCentroCusto);
          if (centroCusto != null)
            e.Style.Text = centroCusto.Descricao;
          else {
            e.Style.Text = "Centro de custos não encontrado";
            e.Style.TextColor = Color.Red;
          }
        }
      }
      else if (e.Column == this.origemGridColumn) {
        // NaoDefinido leaves the origin cell blank.
        if (tag.TipoOrigemRegistro != TipoOrigemRegistro.NaoDefinido)
          e.Style.Text = EnumHelper.GetDescricao(tag.TipoOrigemRegistro);
      }
      else if (e.Column == this.saldoGridColumn)
        e.Style.Text = tag.EvtoProgramado == null || !tag.EvtoProgramado.SaldoRescisao ? "Não" : "Sim";
    }

    /// <summary>
    /// Editando copies the tag into the boxes and EditandoFormCarregado copies the boxes back into
    /// the tag. Incluindo and Alterando record the tag only if the line validators pass. Removendo
    /// records it unconditionally. WKConsistenciaException from these steps is shown to the user,
    /// not rethrown.
    /// </summary>
    private void evtoProgItensEditor_Acao(object source, ItensEditorEventArgs e) {
      EvtoProgramadoCalculoAcaoTag tag = (EvtoProgramadoCalculoAcaoTag) e.ObjetoEmEdicao;
      switch (e.Acao) {
        case TipoAcaoItensEditor.Editando:
          this.eventoTextBox.IdEvento = tag.EvtoProgramado.IdEvento;
          this.centroCustoTextBox.IdCentro = tag.EvtoProgramado.IdCentroCusto;
          this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado = tag.EvtoProgramado.TipoTratamentoRedundancia;
          // Redundancy treatment can be changed only while the line's IdEventosProgramados is 0.
          this.tipoTratamentoRedundanciaComboBox.Enabled = tag.EvtoProgramado.IdEventosProgramados == 0;
          this.observacoesTextBox.Text = tag.EvtoProgramado.Observacao;
          this.saldoRescisaoCheckBox.Checked = tag.EvtoProgramado.SaldoRescisao;
          this.HabilitaSaldoRescisao();
          // Matches tipoFolhaComboBox_SelectedIndexChanged: a reference month can be entered only
          // for SalarioReferencia.
          this.referenciaTextBox.Enabled = this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.SalarioReferencia;
          this.Editor.SetValoresRubricaProgramada(tag.EvtoProgramado.IdEvento, this.valorReferenciaTextBox, this.valorCalculoTextBox, tag.EvtoProgramado, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
          // Integration lines make the editor read-only, and evtoIntegracaoCustomValidator then
          // fails on the host form.
          this.evtoProgItensEditor.ReadOnly = tag.TipoOrigemRegistro == TipoOrigemRegistro.EventoProgramadoIntegracao;
          // Focus jumps to the rubric box only when editing was started from a button, not from a
          // grid click.
          if (!(e.ControleOrigem is Button))
            break;
          ((DataForm) this.FindForm()).SetFocusIn(this.eventoTextBox);
          break;
        case TipoAcaoItensEditor.EditandoFormCarregado:
          tag.EvtoProgramado.IdEvento = this.eventoTextBox.IdEvento;
          tag.EvtoProgramado.TipoTratamentoRedundancia = this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado;
          // When the line has per-date values, its ValorReferencia is kept and the box value is
          // ignored.
          if (!tag.EvtoProgramado.TemValores)
            tag.EvtoProgramado.ValorReferencia = this.valorReferenciaTextBox.Valor;
          tag.EvtoProgramado.ValorCalculo = this.valorCalculoTextBox.Valor;
          tag.EvtoProgramado.IdCentroCusto = this.centroCustoTextBox.IdCentro;
          tag.EvtoProgramado.Observacao = this.observacoesTextBox.Text;
          // A checked box that is disabled stores false.
          tag.EvtoProgramado.SaldoRescisao = this.saldoRescisaoCheckBox.Enabled && this.saldoRescisaoCheckBox.Checked;
          // Only a tag whose IdFuncionario is 0 takes employee, month, folha type and reference
          // from the header. Existing lines keep their own values.
          if (tag.IdFuncionario == 0) {
            tag.EvtoProgramado.IdFuncionario = this.funcionarioTextBox.IdFuncionario;
            tag.EvtoProgramado.Competencia = this.compInicialTextBox.Competencia;
            tag.EvtoProgramado.TipoFolha = this.tipoFolhaComboBox.TipoFolhaSelecionado;
            tag.EvtoProgramado.Referencia = this.referenciaTextBox.Competencia;
          }
          // Runs last so that it sees the tag already filled from the boxes.
          this.Editor.GetValoresRubricaProgramada(this.eventoTextBox.EventoSelecionado, tag.EvtoProgramado, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
          break;
        case TipoAcaoItensEditor.Incluindo:
        case TipoAcaoItensEditor.Alterando:
          // Invalid line fields leave the list and journal untouched; the validator itself reports
          // the problem.
          if (!this.formValidator.IsValid)
            break;
          try {
            if (e.Acao == TipoAcaoItensEditor.Incluindo) {
              this.evtosProgsFunc.Add(tag);
              tag.TipoAcao = TipoAcaoItensEditor.Incluindo;
              this.evtosProgsFuncGravar.Add(tag);
            }
            else {
              // e.ItemIndex is used as an index into evtosProgsFunc, which works because the
              // grid's array is built from this list in the same order.
              this.evtosProgsFunc[e.ItemIndex] = tag;
              tag.TipoAcao = TipoAcaoItensEditor.Alterando;
              this.evtosProgsFuncGravar.Add(tag);
            }
            // Any line added or changed here is marked as entered for the employee, whatever its
            // previous origin.
            tag.TipoOrigemRegistro = TipoOrigemRegistro.EventoProgramadoLancFuncionario;
            // Passing true puts the editor back into inclusion mode after the grid is rebound.
            this.OnListaEvtosProgsAlterada(true);
            // Scrolls to the last row, where a newly added line appears.
            this.evtosProgsGrid.GridControl.ScrollCellInView(this.evtosProgsGrid.RowCount, 1);
            break;
          }
          catch (WKConsistenciaException ex) {
            ((BaseForm) this.FindForm()).MessageBox(ex.Message);
            break;
          }
        // Adding and then removing an unsaved line leaves two journal entries for the same tag,
        // Incluindo followed by Removendo.
        case TipoAcaoItensEditor.Removendo:
          try {
            this.evtosProgsFunc.RemoveAt(e.ItemIndex);
            tag.TipoAcao = TipoAcaoItensEditor.Removendo;
            this.evtosProgsFuncGravar.Add(tag);
            this.OnListaEvtosProgsAlterada(true);
            break;
          }
          catch (WKConsistenciaException ex) {
            ((BaseForm) this.FindForm()).MessageBox(ex.Message);
            break;
          }
      }
    }

    /// <summary>
    /// The flag is held while the grid is rebound, because rebinding and OnInclusao can fire box
    /// events. It is always false on return, whatever it was before.
    /// </summary>
    private void OnListaEvtosProgsAlterada(bool itensEditorOnInclusao)
    {
      this.editandoRegistro = true;
      this.evtosProgsGrid.DataSource = this.evtosProgsFunc.ToArray();
      this.evtosProgsGrid.Reload();
      if (itensEditorOnInclusao)
        this.evtoProgItensEditor.OnInclusao();
      this.editandoRegistro = false;
    }

    private void ConfiguracaoCampoValor() {
      // Value fields are set to none unless a company is open with the payroll module and an Evento is
      // selected.
      if (!RadarInstance.TemEmpresaAberta || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha)) {
        this.valorReferenciaTextBox.ToNenhum();
        this.valorCalculoTextBox.ToNenhum();
      } else if (this.eventoTextBox.EventoSelecionado is Evento)
        this.Editor.ConfiguracaoCampoValor((Evento) this.eventoTextBox.EventoSelecionado, this.valorReferenciaTextBox, this.valorCalculoTextBox, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
      else {
        this.valorReferenciaTextBox.ToNenhum();
        this.valorCalculoTextBox.ToNenhum();
      }
    }

    /// <summary>
    /// A new rubric changes both the value-field setup and whether the rescission-balance box and
    /// the Datas button apply.
    /// </summary>
    private void eventoTextBox_RegistroChanged(object sender, EventArgs e) {
      this.ConfiguracaoCampoValor();
      this.HabilitaSaldoRescisao();
    }

    /// <summary>
    /// Changes made from code, or a cleared box (Id 0), are ignored. Otherwise the flag is raised
    /// and the Editor loads the chosen employee; the flag drops back on the next
    /// OnListaEvtosProgsAlterada.
    /// </summary>
    private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e) {
      if (this.editandoRegistro || this.funcionarioTextBox.IdFuncionario == 0)
        return;
      this.editandoRegistro = true;
      this.Editor.EditaRegistros(this.funcionarioTextBox.FuncionarioSimplificadoSelecionado);
    }

    /// <summary>
    /// The current lines and journal are always dropped first, and the listed month is recorded
    /// even when no search runs.
    /// </summary>
    public void AtualizaEventosProgramadosCalculo() {
      this.evtosProgsFunc.Clear();
      this.evtosProgsFuncGravar.Clear();
      this.evtosProgsGrid.DataSource = null;
      Competencia competencia = this.competenciaListada = this.CompetenciaAtual;
      uint idFuncionario = (uint) this.FuncionarioAtual.Id;
      // A search runs only with a month, an employee, and either a folha type other than Nenhum
      // and SalarioReferencia, or SalarioReferencia together with a reference month.
      // SalarioReferencia with reference 00/0000 skips the search and leaves the grid empty.
      if (!(competencia == Competencia.MinValue) && idFuncionario != 0 && ((this.tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.Nenhum && this.tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.SalarioReferencia || this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.SalarioReferencia && this.referenciaTextBox.Competencia != Competencia.MinValue)))
      {
            this.eventosGroupBox.Enabled = true;
            EvtosProgramadosFiltro evtosProgFiltro = new EvtosProgramadosFiltro();
            evtosProgFiltro.CompetenciaInicial = competencia;
            evtosProgFiltro.CompetenciaFinal = competencia;
            evtosProgFiltro.TipoFolha = this.tipoFolhaComboBox.TipoFolhaSelecionado;
            evtosProgFiltro.Referencia = this.referenciaTextBox.Competencia;
            evtosProgFiltro.TratarRedundancia = false;
            evtosProgFiltro.IdFuncionario = idFuncionario;
            evtosProgFiltro.IncluirComplementares = true;
            evtosProgFiltro.IncluirFuncionariosInativos = true;
            EvtosProgramados[] evtosProgramados = this.Editor.EvtosProgramadosBiz.Busca(evtosProgFiltro);
            if (evtosProgramados != null && evtosProgramados.Length != 0)
            {
              // For month 13, only records that start or end exactly on that competencia are kept;
              // a record whose range merely spans it is dropped.
              if (competencia.Mes == 13)
                evtosProgramados = ((IEnumerable<EvtosProgramados>) evtosProgramados).Where<EvtosProgramados>((Func<EvtosProgramados, bool>) (x =>
                {
                  if (!(x.CompetenciaInicial == competencia))
                    return x.CompetenciaFinal == competencia;
                  return true;
                })).ToArray<EvtosProgramados>();
              foreach (EvtosProgramados evtoProgramados in evtosProgramados)
              {
                // One record can expand into several calculation lines. Each one becomes a tag in
                // Editando state that carries the record's origin.
                EvtoProgramadoCalculo[] calculos = evtoProgramados.GetEventoProgramadoCalculo(competencia, Competencia.MinValue, idFuncionario);
                if (calculos != null && calculos.Length != 0)
                {
                  foreach (EvtoProgramadoCalculo calculo in calculos)
                    this.evtosProgsFunc.Add(new EvtoProgramadoCalculoAcaoTag(idFuncionario, calculo, calculo, TipoAcaoItensEditor.Editando, evtoProgramados.TipoOrigemRegistro));
                }
              }
            }
      }        
      // Runs even when nothing was found, which clears the grid and returns the editor to
      // inclusion mode.
      this.OnListaEvtosProgsAlterada(true);
    }

    /// <summary>
    /// A filled month selects its node in the main form's tree, when the host is a MainForm.
    /// </summary>
    private void compInicialTextBox_Validated(object sender, EventArgs e) {
      if (this.compInicialTextBox.Competencia != Competencia.MinValue) {
        MainForm mainForm = this.FindForm() as MainForm;
        if (mainForm != null)
          mainForm.SelecionaNodoCompetencia(this.compInicialTextBox.Competencia);
        // The tree reloads the lines only when it selects another node: already selected, or not in it.
        if (this.competenciaListada != this.CompetenciaAtual)
          this.AtualizaEventosProgramadosCalculo();
      }
      // The rubric box is given the month even when it is empty.
      this.eventoTextBox.Competencia = this.compInicialTextBox.Competencia;
    }

    private void tipoFolhaComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.SalarioReferencia)
        this.referenciaTextBox.Enabled = true;
      else {
        this.referenciaTextBox.Enabled = false;
        // Clearing the reference keeps an old month out of the next search filter.
        this.referenciaTextBox.Competencia = Competencia.MinValue;
      }
      this.AtualizaEventosProgramadosCalculo();
    }

    /// <summary>
    /// The reference alone does not trigger a reload while the month is empty.
    /// </summary>
    private void referenciaTextBox_Validated(object sender, EventArgs e) {
      if (this.compInicialTextBox.Competencia == Competencia.MinValue)
        return;
      this.AtualizaEventosProgramadosCalculo();
    }

    /// <summary>
    /// Fails while the line editor is read-only, which happens for integration lines.
    /// </summary>
    private void evtoIntegracaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e) {
      e.IsValid = !this.evtoProgItensEditor.ReadOnly;
    }

    /// <summary>
    /// A zero reference fails when the rule's reference type is neither NaoDefinido nor
    /// TabelaValorHora. A separate check asks the user to confirm references above 31 when the rule
    /// converts references into days and the employee's filial counts them in days.
    /// </summary>
    private void valorReferenciaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
    {
      e.IsValid = true;
      if (!(this.eventoTextBox.EventoSelecionado is Evento)) return;
      RegraDescricao regraDescricao = this.Editor.GetRegraDescricao(((Evento)this.eventoTextBox.EventoSelecionado).Regra);
      if (regraDescricao == null) return;
      if ((regraDescricao.TipoValorReferencia != TipoValorRegra.NaoDefinido && regraDescricao.TipoValorReferencia != TipoValorRegra.TabelaValorHora) && this.valorReferenciaTextBox.Valor == new Decimal(0))
        e.IsValid = false;
      ushort idFilial = this.FuncionarioAtual.IdFilial;
      // Returns unless every condition holds and the user answers No. For example, 35 on a filial
      // that counts days, answered No, becomes 31; answered Yes, it stays 35.
      if (!regraDescricao.ConverterReferenciaEmDias || idFilial == 0 || (!this.Editor.GetFilialConsideraRefEmDias(idFilial) || (this.valorReferenciaTextBox.Valor <= new Decimal(31) || MessageBox.Show(this, "O lançamento efetuado é superior aos dias da Competência escolhida.\nDeseja manter o lançamento?", "Radar Empresarial", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)))
        return;
      this.valorReferenciaTextBox.Valor = new Decimal(31);
      // The line under edit was filled from the box before this check: it is filled again.
      this.evtoProgItensEditor_Acao(this.evtoProgItensEditor, new ItensEditorEventArgs(TipoAcaoItensEditor.EditandoFormCarregado, this.evtoProgItensEditor.ObjetoEmEdicao, this.evtoProgItensEditor.ItemIndex, null));
    }

    /// <summary>
    /// A zero value fails when the rule defines a calculated-value type. A TabelaAliquota reference
    /// above 0 makes the field valid again: value 0 with reference 5 passes.
    /// </summary>
    private void valorCalculoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e) {
      e.IsValid = true;
      if (this.eventoTextBox.EventoSelecionado == null)
        return;
      RegraDescricao regraDescricao = this.Editor.GetRegraDescricao(((Evento) this.eventoTextBox.EventoSelecionado).Regra);
      if (regraDescricao == null)
        return;
      if (regraDescricao.TipoValorCalculado != TipoValorRegra.NaoDefinido && this.valorCalculoTextBox.Valor == new Decimal(0))
        e.IsValid = false;
      if (regraDescricao.TipoValorReferencia != TipoValorRegra.TabelaAliquota || !(this.valorReferenciaTextBox.Valor > new Decimal(0)))
        return;
      e.IsValid = true;
    }

    /// <summary>
    /// Builds six validators on the host form's validator for the header fields and the pending
    /// journal. These are separate from formValidator, which only checks the line fields.
    /// </summary>
    public override void SetFormValidator(WK.Windows.Forms.Validators.FormValidator formValidator)
    {
      this.mainFormValidator = formValidator;
      this.funcionarioRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
      this.competenciaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
      this.tipoFolhaCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
      this.referenciaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      this.eventosProgramadosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      this.evtoIntegracaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      formValidator.Validators.AddRange(new BaseValidator[6]
      {
        this.evtoIntegracaoCustomValidator,
        this.funcionarioRequiredFieldValidator,
        this.competenciaRequiredFieldValidator,
        this.tipoFolhaCompareValidator,
        this.referenciaCustomValidator,
        this.eventosProgramadosCustomValidator
      });
      this.evtoIntegracaoCustomValidator.ControlToValidate = this.funcionarioTextBox;
      this.evtoIntegracaoCustomValidator.CustomMessage = false;
      this.evtoIntegracaoCustomValidator.Enabled = true;
      this.evtoIntegracaoCustomValidator.ErrorMessage = "Não é possível efetuar a alteração de rubricas programadas geradas por integração.";
      this.evtoIntegracaoCustomValidator.CustomValidation += new CustomValidationEventHandler(this.evtoIntegracaoCustomValidator_CustomValidation);
      this.funcionarioRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
      this.funcionarioRequiredFieldValidator.Enabled = true;
      this.funcionarioRequiredFieldValidator.ErrorMessage = string.Format("Campo \"{0}\" deve ser informado.", StringHelper.FirstCharToUpper(Funcionario.DescricaoTela));
      this.competenciaRequiredFieldValidator.ControlToValidate = this.compInicialTextBox;
      this.competenciaRequiredFieldValidator.Enabled = true;
      this.competenciaRequiredFieldValidator.ErrorMessage = "Campo \"Competência\" deve ser informado.";
      this.tipoFolhaCompareValidator.ControlToValidate = this.tipoFolhaComboBox;
      this.tipoFolhaCompareValidator.Enabled = true;
      this.tipoFolhaCompareValidator.ErrorMessage = "Campo \"Tipo Folha\" deve ser informado.";
      this.tipoFolhaCompareValidator.ValorComparacao = "(Nenhum)";
      this.referenciaCustomValidator.ControlToValidate = this.referenciaTextBox;
      this.referenciaCustomValidator.Enabled = true;
      this.referenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
      this.referenciaCustomValidator.CustomValidation += new CustomValidationEventHandler(this.referenciaCustomValidation);
      this.eventosProgramadosCustomValidator.ControlToValidate = this.eventoTextBox;
      this.eventosProgramadosCustomValidator.Enabled = true;
      this.eventosProgramadosCustomValidator.ErrorMessage = "Nenhuma rubrica programada foi incluída, alterada ou removida.";
      this.eventosProgramadosCustomValidator.CustomValidation += new CustomValidationEventHandler(this.eventosProgramadosCustomValidation);
    }

    /// <summary>
    /// Does nothing if SetFormValidator never ran. Dispose calls it.
    /// </summary>
    public void RemoveFormValidator() {
      if (this.mainFormValidator == null)
        return;
      this.mainFormValidator.Validators.Remove(this.funcionarioRequiredFieldValidator);
      this.mainFormValidator.Validators.Remove(this.competenciaRequiredFieldValidator);
      this.mainFormValidator.Validators.Remove(this.tipoFolhaCompareValidator);
      this.mainFormValidator.Validators.Remove(this.referenciaCustomValidator);
      this.mainFormValidator.Validators.Remove(this.eventosProgramadosCustomValidator);
      this.mainFormValidator.Validators.Remove(this.evtoIntegracaoCustomValidator);
    }

    /// <summary>
    /// Fails only when SalarioReferencia is chosen and no reference month is entered.
    /// </summary>
    private void referenciaCustomValidation(object sender, CustomValidationEventArgs e) {
      if (this.tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.SalarioReferencia || !(this.referenciaTextBox.Competencia == Competencia.MinValue))
        return;
      e.IsValid = false;
    }

    /// <summary>
    /// Saving requires at least one add, change or removal in the journal.
    /// </summary>
    private void eventosProgramadosCustomValidation(object sender, CustomValidationEventArgs e) {
      e.IsValid = this.evtosProgsFuncGravar != null && this.evtosProgsFuncGravar.Count > 0;
    }

    /// <summary>
    /// Allowed only for FeriasSemResgate and a rubric whose Regra equals this exact type name.
    /// </summary>
    private bool GetHabilitaSaldoRescisao() {
      if (this.tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.FeriasSemResgate)
        return false;
      Evento evento = this.eventoTextBox.EventoSelecionado as Evento;
      if (evento == (Evento) null)
        return false;
      return evento.Regra.Equals("WK.Radar.Folha.Regras.RegraVerbaLancada, WK.Radar.Folha.Regras");
    }

    /// <summary>
    /// Disabling the box also unchecks it, so a hidden true value is never stored.
    /// </summary>
    private void HabilitaSaldoRescisao() {
      this.saldoRescisaoCheckBox.Enabled = this.GetHabilitaSaldoRescisao();
      if (!this.saldoRescisaoCheckBox.Enabled)
        this.saldoRescisaoCheckBox.Checked = false;
      this.HabilitaValoresData();
    }

    /// <summary>
    /// When per-date values exist, the reference box is disabled because the reference comes from
    /// those dates. This method never re-enables it.
    /// </summary>
    private void HabilitaValoresData() {
      this.valoresDataButton.Enabled = this.GetHabilitaValoresData();
      if (this.valoresDataButton.Enabled && (this.evtoProgItensEditor.ObjetoEmEdicao as EvtoProgramadoCalculoAcaoTag)?.EvtoProgramado?.TemValores == true)
        ((Control)this.valorReferenciaTextBox).Enabled = false;
    }

    /// <summary>
    /// Checks run in order: BloquearDatas gives false, existing per-date values give true, an
    /// integration origin gives false, and otherwise the rubric's Regra must contain the overtime
    /// rule name.
    /// </summary>
    private bool GetHabilitaValoresData() {
      EvtoProgramadoCalculoAcaoTag tag = this.evtoProgItensEditor.ObjetoEmEdicao as EvtoProgramadoCalculoAcaoTag;
      bool? nullable;
      if (tag != null)
      {
          nullable = tag.EvtoProgramado?.BloquearDatas;
          if (nullable.GetValueOrDefault() == true && nullable.HasValue)
              return false;
      }
      if (tag != null && tag.EvtoProgramado?.TemValores == true)
          return true;
      if (tag != null && tag.TipoOrigemRegistro == TipoOrigemRegistro.EventoProgramadoIntegracao)
          return false;

      Evento evento = this.eventoTextBox.EventoSelecionado as Evento;
      if (evento == (Evento) null)
        return false;
      return evento.Regra.Contains("WK.Radar.Folha.Regras.RegraHorasExtras");
    }

    /// <summary>
    /// Does nothing if no line is being edited. After OK with a reference above 0 and AbonoHER off,
    /// the values are copied into the boxes and Adicionar or Alterar is clicked, so the line goes
    /// through the same validation and journal path as a manual entry.
    /// </summary>
    private void valoresDataButton_Click(object sender, EventArgs e) {
      using(LancamentoHorasExtrasForm form = new LancamentoHorasExtrasForm(this.compInicialTextBox.Competencia))
      {
        EvtoProgramadoCalculoAcaoTag tag = this.evtoProgItensEditor.ObjetoEmEdicao as EvtoProgramadoCalculoAcaoTag;
        if (tag == null)
          return;
        // Editor.Selecionados must hold at least one record. Integration records open the dialog
        // in its restricted mode.
        EvtosProgramados evtosProgramados = this.Editor.Selecionados[0].Inicial as EvtosProgramados;
        EvtoProgramadoData[] valores = tag.EvtoProgramado.GetValores() ?? new EvtoProgramadoData[0];
        form.SetValores(valores, true, false, this.Editor.LancarHorasCentesimais, evtosProgramados != null && evtosProgramados.TipoOrigemRegistro == TipoOrigemRegistro.EventoProgramadoIntegracao);
        if (((Form) form).ShowDialog() == DialogResult.OK)
        {
          tag.EvtoProgramado.SetValores(form.GetValores());
          if (tag.EvtoProgramado.ValorReferencia > new Decimal() && !this.Editor.AbonoHER)
          {
            this.valorCalculoTextBox.Valor = tag.EvtoProgramado.ValorCalculo;
            this.valorReferenciaTextBox.Valor = tag.EvtoProgramado.ValorReferencia;
            if (this.evtoProgItensEditor.EmInclusao)
              this.evtoProgItensEditor.AdicionarButton.PerformClick();
            else
              this.evtoProgItensEditor.AlterarButton.PerformClick();
          }
          else
            this.ConfiguracaoCampoValor();
        }
      }
    }

    /// <summary>
    /// Besides the components, this detaches the host form's validators and both handlers
    /// subscribed in the constructor.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (this.components != null)
          this.components.Dispose();
        this.RemoveFormValidator();
        RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(this.OnInicializouEmpresa);
        RadarInstance.FechouEmpresa -= new EmpresaEventHandler(this.OnFechouEmpresa);
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout and wiring: the ItensEditor is bound to the grid and the three buttons,
    /// formValidator holds the four line validators, and the grid columns without a MappingName are
    /// filled by evtosProgsGrid_LoadCellStyle.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.descEmpregadoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.eventosGroupBox = new System.Windows.Forms.GroupBox();
            this.saldoRescisaoCheckBox = new System.Windows.Forms.CheckBox();
            this.observacoesTextBox = new WK.Windows.Forms.WKTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.descRefLabel = new System.Windows.Forms.Label();
            this.valorCalculoTextBox = new WK.Radar.Windows.ValorRegraControl();
            this.valorReferenciaTextBox = new WK.Radar.Windows.ValorRegraControl();
            this.tipoTratamentoRedundanciaComboBox = new WK.Radar.Windows.TipoTratamentoRedundanciaComboBox();
            this.descCentroCustoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.descEventoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.centroCustoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.removerButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.alterarButton = new System.Windows.Forms.Button();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.eventoTextBox = new WK.Radar.Windows.EventoTextBox();
            this.evtosProgsGrid = new WK.Windows.Forms.WKGrid();
            this.codEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrRefGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrCalcGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.codCentroCustoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descCentroCustoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.origemGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.obsEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.saldoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.referenciaTextBox = new WK.Windows.Forms.CompetenciaTextBox();
            this.tipoFolhaComboBox = new WK.Radar.Windows.TipoFolhaComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.compInicialTextBox = new WK.Windows.Forms.CompetenciaTextBox();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.eventoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoTratamentoRedundanciaCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.valorReferenciaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.valorCalculadoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.evtoProgItensEditor = new WK.Windows.Forms.ItensEditor();
            this.valoresDataButton = new System.Windows.Forms.Button();
            this.eventosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtosProgsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // descEmpregadoLabel
            // 
            this.descEmpregadoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descEmpregadoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descEmpregadoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descEmpregadoLabel, null);
            this.descEmpregadoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descEmpregadoLabel.Location = new System.Drawing.Point(170, 10);
            this.descEmpregadoLabel.Name = "descEmpregadoLabel";
            this.descEmpregadoLabel.Size = new System.Drawing.Size(497, 13);
            this.descEmpregadoLabel.TabIndex = 2;
            // 
            // eventosGroupBox
            // 
            this.eventosGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.eventosGroupBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.eventosGroupBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.eventosGroupBox, null);
            this.eventosGroupBox.Controls.Add(this.valoresDataButton);
            this.eventosGroupBox.Controls.Add(this.saldoRescisaoCheckBox);
            this.eventosGroupBox.Controls.Add(this.observacoesTextBox);
            this.eventosGroupBox.Controls.Add(this.label11);
            this.eventosGroupBox.Controls.Add(this.descRefLabel);
            this.eventosGroupBox.Controls.Add(this.valorCalculoTextBox);
            this.eventosGroupBox.Controls.Add(this.valorReferenciaTextBox);
            this.eventosGroupBox.Controls.Add(this.tipoTratamentoRedundanciaComboBox);
            this.eventosGroupBox.Controls.Add(this.descCentroCustoLabel);
            this.eventosGroupBox.Controls.Add(this.descEventoLabel);
            this.eventosGroupBox.Controls.Add(this.centroCustoTextBox);
            this.eventosGroupBox.Controls.Add(this.removerButton);
            this.eventosGroupBox.Controls.Add(this.label6);
            this.eventosGroupBox.Controls.Add(this.alterarButton);
            this.eventosGroupBox.Controls.Add(this.adicionarButton);
            this.eventosGroupBox.Controls.Add(this.label10);
            this.eventosGroupBox.Controls.Add(this.label9);
            this.eventosGroupBox.Controls.Add(this.label8);
            this.eventosGroupBox.Controls.Add(this.label7);
            this.eventosGroupBox.Controls.Add(this.eventoTextBox);
            this.eventosGroupBox.Controls.Add(this.evtosProgsGrid);
            this.eventosGroupBox.Enabled = false;
            this.eventosGroupBox.Location = new System.Drawing.Point(6, 82);
            this.eventosGroupBox.Name = "eventosGroupBox";
            this.eventosGroupBox.Size = new System.Drawing.Size(661, 325);
            this.eventosGroupBox.TabIndex = 9;
            this.eventosGroupBox.TabStop = false;
            this.eventosGroupBox.Text = "Rubricas";
            // 
            // saldoRescisaoCheckBox
            // 
            this.saldoRescisaoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saldoRescisaoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.saldoRescisaoCheckBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.saldoRescisaoCheckBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.saldoRescisaoCheckBox, null);
            this.saldoRescisaoCheckBox.Enabled = false;
            this.saldoRescisaoCheckBox.Location = new System.Drawing.Point(7, 300);
            this.saldoRescisaoCheckBox.Name = "saldoRescisaoCheckBox";
            this.saldoRescisaoCheckBox.Size = new System.Drawing.Size(110, 17);
            this.saldoRescisaoCheckBox.TabIndex = 16;
            this.saldoRescisaoCheckBox.Text = "Saldo na rescisão";
            this.saldoRescisaoCheckBox.UseVisualStyleBackColor = true;
            // 
            // observacoesTextBox
            // 
            this.observacoesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.observacoesTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.observacoesTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.observacoesTextBox, "");
            this.observacoesTextBox.Location = new System.Drawing.Point(92, 246);
            this.observacoesTextBox.Multiline = true;
            this.observacoesTextBox.Name = "observacoesTextBox";
            this.observacoesTextBox.Size = new System.Drawing.Size(563, 36);
            this.observacoesTextBox.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label11, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label11, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label11, null);
            this.label11.Location = new System.Drawing.Point(4, 252);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Observações:";
            // 
            // descRefLabel
            // 
            this.descRefLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.descRefLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.descRefLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descRefLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descRefLabel, null);
            this.descRefLabel.Location = new System.Drawing.Point(168, 226);
            this.descRefLabel.Name = "descRefLabel";
            this.descRefLabel.Size = new System.Drawing.Size(0, 13);
            this.descRefLabel.TabIndex = 8;
            // 
            // valorCalculoTextBox
            // 
            this.valorCalculoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.valorCalculoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.valorCalculoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.valorCalculoTextBox, null);
            this.valorCalculoTextBox.Location = new System.Drawing.Point(254, 219);
            this.valorCalculoTextBox.Name = "valorCalculoTextBox";
            this.valorCalculoTextBox.Size = new System.Drawing.Size(70, 23);
            this.valorCalculoTextBox.TabIndex = 10;
            this.valorCalculoTextBox.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // valorReferenciaTextBox
            // 
            this.valorReferenciaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.valorReferenciaTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.valorReferenciaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.valorReferenciaTextBox, null);
            this.valorReferenciaTextBox.DescricaoLabel = this.descRefLabel;
            this.valorReferenciaTextBox.Location = new System.Drawing.Point(92, 219);
            this.valorReferenciaTextBox.Name = "valorReferenciaTextBox";
            this.valorReferenciaTextBox.Size = new System.Drawing.Size(70, 23);
            this.valorReferenciaTextBox.TabIndex = 7;
            this.valorReferenciaTextBox.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // tipoTratamentoRedundanciaComboBox
            // 
            this.tipoTratamentoRedundanciaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipoTratamentoRedundanciaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoTratamentoRedundanciaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoTratamentoRedundanciaComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoTratamentoRedundanciaComboBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoTratamentoRedundanciaComboBox, "");
            this.tipoTratamentoRedundanciaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoTratamentoRedundanciaComboBox.Filtro = new string[0];
            this.tipoTratamentoRedundanciaComboBox.FormattingEnabled = true;
            this.tipoTratamentoRedundanciaComboBox.Location = new System.Drawing.Point(92, 192);
            this.tipoTratamentoRedundanciaComboBox.Name = "tipoTratamentoRedundanciaComboBox";
            this.tipoTratamentoRedundanciaComboBox.Size = new System.Drawing.Size(210, 21);
            this.tipoTratamentoRedundanciaComboBox.TabIndex = 5;
            // 
            // descCentroCustoLabel
            // 
            this.descCentroCustoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descCentroCustoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descCentroCustoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descCentroCustoLabel, null);
            this.descCentroCustoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descCentroCustoLabel.Location = new System.Drawing.Point(511, 223);
            this.descCentroCustoLabel.Name = "descCentroCustoLabel";
            this.descCentroCustoLabel.Size = new System.Drawing.Size(144, 16);
            this.descCentroCustoLabel.TabIndex = 13;
            // 
            // descEventoLabel
            // 
            this.descEventoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descEventoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descEventoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descEventoLabel, null);
            this.descEventoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descEventoLabel.Location = new System.Drawing.Point(166, 170);
            this.descEventoLabel.Name = "descEventoLabel";
            this.descEventoLabel.Size = new System.Drawing.Size(489, 16);
            this.descEventoLabel.TabIndex = 3;
            // 
            // centroCustoTextBox
            // 
            this.centroCustoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.centroCustoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.centroCustoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.centroCustoTextBox, null);
            this.centroCustoTextBox.DescricaoLabel = this.descCentroCustoLabel;
            this.centroCustoTextBox.GeneroMasculino = true;
            this.centroCustoTextBox.Location = new System.Drawing.Point(438, 219);
            this.centroCustoTextBox.Name = "centroCustoTextBox";
            this.centroCustoTextBox.Size = new System.Drawing.Size(70, 20);
            this.centroCustoTextBox.TabIndex = 12;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(580, 296);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 20;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.label6.Location = new System.Drawing.Point(4, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Redundância:";
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(499, 296);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 19;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(418, 296);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 18;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.label10.Location = new System.Drawing.Point(337, 226);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Centro de Custo:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label9, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label9, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label9, null);
            this.label9.Location = new System.Drawing.Point(214, 226);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Valor:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.label8.Location = new System.Drawing.Point(4, 226);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Referência:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.label7.Location = new System.Drawing.Point(4, 173);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Rubrica:";
            // 
            // eventoTextBox
            // 
            this.eventoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.eventoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.eventoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.eventoTextBox, null);
            this.eventoTextBox.Competencia = Competencia.MinValue;
            this.eventoTextBox.DescricaoLabel = this.descEventoLabel;
            this.eventoTextBox.GeneroMasculino = true;
            this.eventoTextBox.Location = new System.Drawing.Point(92, 166);
            this.eventoTextBox.Name = "eventoTextBox";
            this.eventoTextBox.Size = new System.Drawing.Size(68, 20);
            this.eventoTextBox.TabIndex = 2;
            this.eventoTextBox.TiposEvento = new WK.Radar.Objetos.TipoEvento[0];
            this.eventoTextBox.RegistroChanged += new System.EventHandler(this.eventoTextBox_RegistroChanged);
            // 
            // evtosProgsGrid
            // 
            this.evtosProgsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.evtosProgsGrid, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.evtosProgsGrid, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.evtosProgsGrid, null);
            this.evtosProgsGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codEventoGridColumn,
            this.descEventoGridColumn,
            this.vlrRefGridColumn,
            this.vlrCalcGridColumn,
            this.codCentroCustoGridColumn,
            this.descCentroCustoGridColumn,
            this.origemGridColumn,
            this.obsEventoGridColumn,
            this.saldoGridColumn});
            this.evtosProgsGrid.Location = new System.Drawing.Point(7, 20);
            this.evtosProgsGrid.Name = "evtosProgsGrid";
            this.evtosProgsGrid.Size = new System.Drawing.Size(648, 138);
            this.evtosProgsGrid.TabIndex = 0;
            this.evtosProgsGrid.TabStop = false;
            this.evtosProgsGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.evtosProgsGrid_LoadCellStyle);
            // 
            // codEventoGridColumn
            // 
            this.codEventoGridColumn.DefaultWidth = 65;
            this.codEventoGridColumn.MappingName = null;
            this.codEventoGridColumn.Text = "Cód. Rub.";
            // 
            // descEventoGridColumn
            // 
            this.descEventoGridColumn.DefaultWidth = 150;
            this.descEventoGridColumn.MappingName = null;
            this.descEventoGridColumn.Text = "Rubrica";
            // 
            // vlrRefGridColumn
            // 
            this.vlrRefGridColumn.DefaultWidth = 80;
            this.vlrRefGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.vlrRefGridColumn.MappingName = "EvtoProgramado.ValorReferencia";
            this.vlrRefGridColumn.Text = "Referência";
            // 
            // vlrCalcGridColumn
            // 
            this.vlrCalcGridColumn.DefaultWidth = 80;
            this.vlrCalcGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.vlrCalcGridColumn.MappingName = "EvtoProgramado.ValorCalculo";
            this.vlrCalcGridColumn.Text = "Valor";
            // 
            // codCentroCustoGridColumn
            // 
            this.codCentroCustoGridColumn.DefaultWidth = 50;
            this.codCentroCustoGridColumn.MappingName = null;
            this.codCentroCustoGridColumn.Text = "Cód. C.C.";
            // 
            // descCentroCustoGridColumn
            // 
            this.descCentroCustoGridColumn.DefaultWidth = 150;
            this.descCentroCustoGridColumn.MappingName = null;
            this.descCentroCustoGridColumn.Text = "Centro de Custo";
            // 
            // origemGridColumn
            // 
            this.origemGridColumn.MappingName = null;
            this.origemGridColumn.Text = "Origem";
            // 
            // obsEventoGridColumn
            // 
            this.obsEventoGridColumn.DefaultWidth = 200;
            this.obsEventoGridColumn.MappingName = "EvtoProgramado.Observacao";
            this.obsEventoGridColumn.Text = "Observação";
            // 
            // saldoGridColumn
            // 
            this.saldoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.saldoGridColumn.MappingName = null;
            this.saldoGridColumn.Text = "Saldo Rescisão";
            // 
            // referenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.referenciaTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.referenciaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.referenciaTextBox, "");
            this.referenciaTextBox.Enabled = false;
            this.referenciaTextBox.Location = new System.Drawing.Point(374, 56);
            this.referenciaTextBox.Name = "referenciaTextBox";
            this.referenciaTextBox.Size = new System.Drawing.Size(70, 20);
            this.referenciaTextBox.TabIndex = 8;
            this.referenciaTextBox.Text = "00/0000";
            this.referenciaTextBox.Validated += new System.EventHandler(this.referenciaTextBox_Validated);
            // 
            // tipoFolhaComboBox
            // 
            this.tipoFolhaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoFolhaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoFolhaComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoFolhaComboBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoFolhaComboBox, "");
            this.tipoFolhaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
            this.tipoFolhaComboBox.Filtro = new string[] {
        "Adiantamento Salarial",
        "13º Salário Integral",
        "Adiantamento 13º Salário",
        "Participação nos Resultados",
        "Férias",
        "Rescisão"};
            this.tipoFolhaComboBox.FormattingEnabled = true;
            this.tipoFolhaComboBox.Location = new System.Drawing.Point(94, 55);
            this.tipoFolhaComboBox.MaxDropDownItems = 10;
            this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
            this.tipoFolhaComboBox.Size = new System.Drawing.Size(189, 21);
            this.tipoFolhaComboBox.TabIndex = 6;
            this.tipoFolhaComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoFolhaComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.label5.Location = new System.Drawing.Point(302, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Referência:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.label4.Location = new System.Drawing.Point(3, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Tipo Folha:";
            // 
            // compInicialTextBox
            // 
            this.formDataBinder.SetBindActions(this.compInicialTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.compInicialTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.compInicialTextBox, "");
            this.compInicialTextBox.Location = new System.Drawing.Point(94, 29);
            this.compInicialTextBox.Name = "compInicialTextBox";
            this.compInicialTextBox.Size = new System.Drawing.Size(70, 20);
            this.compInicialTextBox.TabIndex = 4;
            this.compInicialTextBox.Text = "00/0000";
            this.compInicialTextBox.Validated += new System.EventHandler(this.compInicialTextBox_Validated);
            // 
            // funcionarioTextBox
            // 
            this.formDataBinder.SetBindActions(this.funcionarioTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.funcionarioTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.funcionarioTextBox, null);
            this.funcionarioTextBox.DescricaoLabel = this.descEmpregadoLabel;
            this.funcionarioTextBox.ExibirDemitidos = true;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(94, 3);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(70, 20);
            this.funcionarioTextBox.TabIndex = 1;
            this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Competência:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Empregado:";
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.eventoRequiredFieldValidator,
            this.tipoTratamentoRedundanciaCompareValidator,
            this.valorReferenciaCustomValidator,
            this.valorCalculadoCustomValidator});
            this.eventoRequiredFieldValidator.ControlToValidate = this.eventoTextBox;
            this.eventoRequiredFieldValidator.CustomMessage = false;
            this.eventoRequiredFieldValidator.Enabled = true;
            this.eventoRequiredFieldValidator.ErrorMessage = "Campo \"Rubrica\" deve ser informado.";
            this.tipoTratamentoRedundanciaCompareValidator.ControlToValidate = this.tipoTratamentoRedundanciaComboBox;
            this.tipoTratamentoRedundanciaCompareValidator.CustomMessage = false;
            this.tipoTratamentoRedundanciaCompareValidator.Enabled = true;
            this.tipoTratamentoRedundanciaCompareValidator.ErrorMessage = "Campo \"Redundância\" deve ser informado.";
            this.tipoTratamentoRedundanciaCompareValidator.ValorComparacao = "(Nenhum)";
            this.valorReferenciaCustomValidator.ControlToValidate = this.valorReferenciaTextBox;
            this.valorReferenciaCustomValidator.CustomMessage = false;
            this.valorReferenciaCustomValidator.Enabled = true;
            this.valorReferenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
            this.valorReferenciaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorReferenciaCustomValidator_CustomValidation);
            this.valorCalculadoCustomValidator.ControlToValidate = this.valorCalculoTextBox;
            this.valorCalculadoCustomValidator.CustomMessage = false;
            this.valorCalculadoCustomValidator.Enabled = true;
            this.valorCalculadoCustomValidator.ErrorMessage = "Campo \"Valor\" deve ser informado.";
            this.valorCalculadoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorCalculoCustomValidator_CustomValidation);
            // 
            // evtoProgItensEditor
            // 
            this.evtoProgItensEditor.AdicionarButton = this.adicionarButton;
            this.evtoProgItensEditor.AlterarButton = this.alterarButton;
            this.evtoProgItensEditor.Grid = this.evtosProgsGrid;
            this.evtoProgItensEditor.RemoverButton = this.removerButton;
            this.evtoProgItensEditor.TipoDadoEdicao = null;
            this.evtoProgItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.evtoProgItensEditor_Acao);
            // 
            // valoresDataButton
            // 
            this.valoresDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.valoresDataButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.valoresDataButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.valoresDataButton, null);
            this.valoresDataButton.Enabled = false;
            this.valoresDataButton.Location = new System.Drawing.Point(337, 296);
            this.valoresDataButton.Name = "valoresDataButton";
            this.valoresDataButton.Size = new System.Drawing.Size(75, 23);
            this.valoresDataButton.TabIndex = 17;
            this.valoresDataButton.Text = "&Datas...";
            this.valoresDataButton.UseVisualStyleBackColor = true;
            this.valoresDataButton.Click += new System.EventHandler(this.valoresDataButton_Click);
            // 
            // LancamentoEmpregadoPorCompetenciaUserControl
            // 
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.descEmpregadoLabel);
            this.Controls.Add(this.eventosGroupBox);
            this.Controls.Add(this.compInicialTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.funcionarioTextBox);
            this.Controls.Add(this.referenciaTextBox);
            this.Controls.Add(this.tipoFolhaComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Name = "LancamentoEmpregadoPorCompetenciaUserControl";
            this.Size = new System.Drawing.Size(670, 410);
            this.eventosGroupBox.ResumeLayout(false);
            this.eventosGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtosProgsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
  }
}
