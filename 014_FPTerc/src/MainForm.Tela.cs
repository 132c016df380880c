/*
 * Screen logic of the third-party register form. The constructor wires the record editor, the grid
 * and the menu commands. When the group/third-party choice or the kind changes, the record type is
 * chosen and the panels and tabs are laid out for it. Tab changes go through one routine that
 * keeps the tab control in a fixed order and skips work when nothing changed. Saving validates the
 * form, checks the password confirmation, copies the screen into the record and stores it.
 */
namespace FPTerc
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;

  using WK;
  using WK.Radar;
  using WK.Radar.Objetos;
  using WK.Radar.Windows;
  using WK.Radar.Folha.Biz;
  using WK.Radar.Folha.Objetos;
  using WK.Radar.Folha.Windows;
  using WK.Windows;
  using WK.Windows.Forms;
  using WK.Windows.Forms.Validators;

  public partial class MainForm
  {
    /// <summary>Shown in the password boxes when a password is stored; saving it keeps the stored one.</summary>
    private const string SENHA_NAO_ALTERADA = "********";

    /// <summary>
    /// Holds, in display order, the pages last shown, so a repeated layout is skipped and TemTabWeb
    /// can answer without reading the tab control.
    /// </summary>
    private readonly List<TabPage> tabPagesVisiveis = new List<TabPage>();

    public MainForm()
    {
      // Must run first: every following line uses controls it creates.
      InitializeComponent();
      ((RadarRegistroEditor) this.Editor).StatusBar = this.radarStatusBar;
      this.wkGrid.Editor = this.Editor;
      // The editor raises these to fill the screen from a record and to copy the screen back into
      // it.
      this.Editor.MostraRegistros += new RegistroEventHandler(this.OnMostraRegistros);
      this.Editor.RecuperaRegistros += new RegistroEventHandler(this.OnRecuperaRegistros);
      this.radarCommandList.Grid = this.wkGrid;
      this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
      this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
      this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
      this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
      this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
      this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
      this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
      this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
      this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
      this.radarCommandList.SetCommand(this.filtroMenuItem, this.radarCommandList.FiltroCommand);
      this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
      this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
      this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
      // The Exit menu and the Cancel button share one handler.
      this.arquivoSairMenuItem.Click += new EventHandler(this.OnSair);
      this.cancelarButton.Click += new EventHandler(this.OnSair);
      // With no current app the null-conditional leaves the text as "&Sobre " alone.
      this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current?.Nome;
      this.radarToolBar.SobreToolBarButton.Visible = false;
      this.radarToolBar.LocalizarToolBarButton.Visible = false;
    }

    /// <summary>The codes are typed by the user, with the next free one suggested.</summary>
    private bool UtilizaCodigoProprio => true;

    private CamposExtra CamposExtra { get; } = new CamposExtra();

    private ulong SugereCodigo()
    {
      // Without an open company it suggests 0 instead of querying the biz.
      return RadarInstance.TemEmpresaAberta ? this.Editor.TerceiroBiz.SugereCodigo() : 0;
    }

    /// <summary>Whether the web tab (portal password) is shown.</summary>
    private bool TemTabWeb
    {
      get { return this.tabPagesVisiveis.Contains(this.webTabPage); }
      // True keeps the current pages and appends the web page; false drops it. MostraTabPages then
      // reorders the pages and removes duplicates. Example: shown {principal, historico}, set true
      // → principal, web, historico.
      set { this.MostraTabPages(this.tabPagesVisiveis.Where(t => t != this.webTabPage || value).Concat(value ? new[] { this.webTabPage } : new TabPage[0])); }
    }

    /// <summary>The transporter kind applies only to the eSocial categories of autonomous transporters (711 and 712).</summary>
    private void AtualizaComboTransportadorAutonomo()
    {
      // Cast so the category can be compared with the plain numbers below.
      ushort categoria = (ushort) this.tipoCategoriaeSocialTextBox.CategoriaeSocial;
      this.transportadorComboBox.Enabled = categoria == 711 || categoria == 712;
      // A disabled combo is reset, so no transporter kind remains set for another category.
      if (!this.transportadorComboBox.Enabled)
        this.transportadorComboBox.SelectedEnumValue = TipoTransportadorAutonomo.Nenhum;
    }

    /// <summary>
    /// Lays the screen out for a group or for the kind of third party chosen: its tabs, its panels
    /// and the value control; the editor then builds records of that kind.
    /// </summary>
    private void TrataTerceiro(bool ehTerceiro, TerceiroBase terceiroBase)
    {
      // Read even for a group, where it is not used.
      TipoTerceiro tipo = (TipoTerceiro) this.caracteristicaComboBox.SelectedEnumValue;
      Type type = ehTerceiro ? TerceiroBiz.GetTipoRegistro(tipo) : typeof(GrupoTerceiro);
      // Set before the layout so the editor builds records of the type the panels are laid out
      // for.
      this.Editor.RegistroType = type;
      // A group has no kind or inscription, so those fields are locked.
      this.caracteristicaComboBox.Enabled = this.tipoInscricaoComboBox.Enabled = this.inscricaoMascaraTextBox.Enabled = ehTerceiro;

      // The value page is rebuilt on every call. The benefit control is tested first, so a type
      // matching both tests gets it.
      this.valorTabPage.Controls.Clear();
      if (typeof(PrestadorComBeneficio).IsAssignableFrom(type))
        this.valorTabPage.Controls.Add(this.valorBeneficioUserControl);
      else if (typeof(IValoresTerceiro).IsAssignableFrom(type))
        this.valorTabPage.Controls.Add(this.valorUserControl);
      foreach (Control valor in this.valorTabPage.Controls)
        valor.Dock = DockStyle.Fill;

      bool seguranca = type == typeof(SaudeSegurancaTrabalhador), treinamento = type == typeof(TerceiroTreinamento);
      // A professional or an instructor has council data; a clinic or an institution names its
      // technical responsible (instructor) instead.
      bool conselho = (seguranca && this.profissionaisRadioButton.Checked) || (treinamento && this.tipoTreinInstrutorRadioButton.Checked);
      // These types all have a panel on the type tab.
      bool tipoTab = seguranca || treinamento || type == typeof(InformacoesEstagio) || type == typeof(RecursosPatrocinio) || type == typeof(ObraConstrucaoCivil);
      this.planoSaudePanel.Visible = type == typeof(PlanoSaude);
      this.estagioPanel.Visible = type == typeof(InformacoesEstagio);
      this.patrocinioPanel.Visible = type == typeof(RecursosPatrocinio);
      this.segurancaPanel.Visible = seguranca;
      this.obraPanel.Visible = type == typeof(ObraConstrucaoCivil);
      this.treinamentoPanel.Visible = treinamento;
      this.conselhoProfissionalPanel.Visible = conselho;
      // Clinics and institutions show their technical responsible in place of council data.
      this.respTecnicoPanel.Visible = (seguranca || treinamento) && !conselho;
      // The council validator runs only while a record is being added.
      this.conselhoProfissionalCustomValidator.Enabled = this.Editor.EmInclusao && conselho;

      // The order of this list does not matter; MostraTabPages sorts it. The main tab and the
      // history tab are always present.
      var tabs = new List<TabPage> { this.principalTabPage };
      if (ehTerceiro)
        tabs.Add(this.enderecoTabPage);
      if (typeof(IPessoaFisica).IsAssignableFrom(type))
        tabs.Add(this.pessoaTabPage);
      if (type == typeof(ContribuinteIndividual))
        tabs.Add(this.contribuinteTabPage);
      if (typeof(PrestadorServico).IsAssignableFrom(type))
        tabs.Add(this.prestadorTabPage);
      // Depends on the value page having been refilled above: the page is shown only when a
      // control was added.
      if (this.valorTabPage.Controls.Count > 0)
        tabs.Add(this.valorTabPage);
      if (tipoTab)
        tabs.Add(this.tipoTabPage);
      // Individual contributors, the "Facultativo" type, and rural producers inscribed by CPF get
      // the portal password tab.
      if (type == typeof(ContribuinteIndividual) || type == typeof(Facultativo) || (type == typeof(ProdutorRural) && (TipoInscricao) this.tipoInscricaoComboBox.SelectedEnumValue == TipoInscricao.CPF))
        tabs.Add(this.webTabPage);
      tabs.Add(this.historicoTabPage);
      this.MostraTabPages(tabs);
    }

    private void MostraTabPages(IEnumerable<TabPage> tabPages)
    {
      // Fixed display order; a page missing from this array can never be shown.
      var ordem = new[] { this.principalTabPage, this.enderecoTabPage, this.pessoaTabPage, this.contribuinteTabPage, this.prestadorTabPage, this.valorTabPage, this.tipoTabPage, this.webTabPage, this.historicoTabPage };
      // Filtering the fixed order both sorts the request and collapses duplicates.
      var visiveis = ordem.Where(tabPages.Contains).ToList();
      // Nothing to do when the same pages are already shown in the same order.
      if (visiveis.SequenceEqual(this.tabPagesVisiveis))
        return;
      this.tabPagesVisiveis.Clear();
      this.tabPagesVisiveis.AddRange(visiveis);
      // Pages are removed first, so every remaining page comes before or after the new ones in the
      // right order.
      foreach (var tabPage in ordem.Where(t => !visiveis.Contains(t) && this.tabControl.TabPages.Contains(t)))
        this.tabControl.TabPages.Remove(tabPage);
      // Mono keeps the selected index over a page inserted before it, still showing the page selected,
      // and over the selected page removed, showing none (selecting the index it holds does nothing):
      // the page then selected is selected again, after no page when it is not shown, so the strip
      // marks the page shown.
      var selecionada = this.tabControl.SelectedTab;
      // Pages before index i are already in place, so inserting at i keeps the order. Example:
      // shown [principal, historico], wanted [principal, endereco, historico] → endereco is
      // inserted at 1.
      for (int i = 0; i < visiveis.Count; i++)
        if (!this.tabControl.TabPages.Contains(visiveis[i]))
          this.tabControl.TabPages.Insert(i, visiveis[i]);
      if (selecionada?.Visible == false)
        this.tabControl.SelectedIndex = -1;
      if (selecionada != null)
        this.tabControl.SelectedTab = selecionada;
    }

    private void OnTipoRegistroAlterado(object sender, EventArgs e)
    {
      // Does nothing while no record is selected.
      if (this.Editor.Selecionados.Count > 0)
        this.TrataTerceiro(this.terceiroRadioButton.Checked, (TerceiroBase) this.Editor.Selecionados[0].Editado);
    }

    private void conselhoProfissionalCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // Valid only with a council chosen and a non-blank number.
      e.IsValid = (this.emissorConselhoTextBox.IdConselho != 0 && this.numeroConselhoTextBox.Text.Trim().Length > 0);
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      if (!this.formValidator.IsValid)
        return;
      // Compares the raw texts, so the two placeholders left untouched also match.
      if (this.senhaTextBox.Text != this.confirmacaoSenhaTextBox.Text)
      {
        this.MessageBox("A confirmação não confere com a senha.");
        return;
      }
      try
      {
        // The screen is copied into the record before saving. After a successful save a new
        // inclusion starts. Only consistency errors are shown; other exceptions propagate.
        this.Editor.Recupera();
        if (this.Editor.Grava())
          this.Editor.OnInclusao();
      }
      catch (WKConsistenciaException ex)
      {
        this.MessageBox(ex.Message);
      }
    }

    private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
    {
      TerceiroBase terceiro = (TerceiroBase) e.DataSource;
      // Records other than Terceiro show "Grupo" in the kind column.
      if (e.Column == this.codigoGridColumn)
        e.Style.Text = terceiro.Codigo.ToString();
      else if (e.Column == this.nomeGridColumn)
        e.Style.Text = terceiro.Nome;
      else if (e.Column == this.classificacaoGridColumn)
        e.Style.Text = terceiro.Classificacao;
      else if (e.Column == this.caracteristicaGridColumn)
        e.Style.Text = terceiro is Terceiro ? terceiro.GetTipoTerceiro().GetDescricao() : "Grupo";
    }
  }
}
