/*
 * Adds the filter, history and auxiliary-dialog behaviour of the event editing form.
 * AdicionaCamposFiltro registers filter fields on filtroHelper. Each field marked with
 * FiltroCustom points to one of the OnFiltrar* handlers, which narrow args.ListaFiltrada by the
 * values picked in that field. The history button compares the history stored on the edited Evento
 * for the month in historicoTextBox with the one RecuperaRegistro rebuilds from the screen,
 * settles any pending edits, then lets ListaHistoricoRubricaForm replace the event's whole history
 * list. PermiteAlteracao is the shared gate that checks a history change against Limites and warns
 * when the change is refused.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WK;
using WK.Radar.Biz.Comparers;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro.Controles.SelecaoMultipla;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Extensions;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;

#endregion

namespace DFEvento
{
  internal sealed partial class MainForm : EventoMainForm
  {
    #region Métodos Públicos

    /// <summary>
    /// Compares the event's stored history for the month shown in historicoTextBox with the history
    /// rebuilt from the current screen fields; true means the screen holds edits that differ from
    /// the stored history.
    /// </summary>
    private bool HistoricoRubricaModificado(Evento evento)
    {
      var historico1 = evento.GetHistorico(this.historicoTextBox.MesAno);
      HistoricoRubrica historico2 = RecuperaRegistro();

      return HistoricoRubricaModificado(historico1, historico2);
    }

    /// <summary>
    /// What counts as a change is decided entirely by eventoComparer; the result is just the
    /// negation of its Equals.
    /// </summary>
    private bool HistoricoRubricaModificado(HistoricoRubrica historico1, HistoricoRubrica historico2)
    {
      bool modificada = !eventoComparer.Equals(historico1, historico2);

      return modificada;
    }

    /// <summary>
    /// Before the list dialog opens, pending edits to the shown history are either discarded, kept
    /// as a new entry, or the whole action is abandoned.
    /// </summary>
    private void historicoButton_Click(object sender, EventArgs e)
    {
      // A record being inserted has no stored history to compare against, so the button does
      // nothing in that mode.
      if (this.Editor.EmInclusao)
        return;
      
      // Assumes at least one selected row whose edited object is an Evento; only the first
      // selection is used.
      Evento evento = (Evento)this.Editor.Selecionados[0].Editado;
      // With no stored histories the button has no effect at all.
      if (evento.Historicos.Any())
      {
        var historicoSelecionado = evento.GetHistorico(this.historicoTextBox.MesAno);
        var historicoGerado  = RecuperaRegistro();
        // Yes reloads the screen from the stored history and drops the edits. Cancel stops here.
        // No keeps the edits by adding the rebuilt history to the event, but only if
        // PermiteAlteracao accepts its start month as an inclusion; otherwise the action is
        // dropped.
        if (HistoricoRubricaModificado(historicoSelecionado, historicoGerado))
        {
          DialogResult r =
            MessageBox("Deseja desfazer as alterações efetuadas no histórico selecionado?",
              this.FindForm().Text, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
          switch (r)
          {
            case DialogResult.Yes:
              MostraRegistro(evento, historicoSelecionado);
              break;
            case DialogResult.Cancel:
              return;
            case DialogResult.No:
              if (PermiteAlteracao(historicoGerado.Inicio, TipoAcaoItensEditor.Incluindo))
                evento.AdicionaHistorico(historicoGerado);
              else
                return;
              break;
          }
        }

        // The event is passed after the step above, so it already carries any history added by the
        // No branch.
        using (ListaHistoricoRubricaForm form = new ListaHistoricoRubricaForm(
                 ModoListaHistorico.Todos,
                 evento, this.Limites, Modulos))
        {
          if (form.ShowDialog(this) == DialogResult.OK)
          {
            // On OK the event's histories are replaced wholesale by the dialog's list rather than
            // merged, so entries removed in the dialog disappear from the event.
            evento.LimpaHistoricos();
            foreach (HistoricoRubrica historico in form.GetHistoricos())
              evento.AdicionaHistorico(historico);

            // Without a selection in the dialog, the screen shows the history returned for
            // MesAno.MaxValue, the highest possible month.
            if (form.Selecionado != null)
              MostraRegistro(evento, form.Selecionado);
            else
              MostraRegistro(evento, evento.GetHistorico(MesAno.MaxValue));
            // If the dialog left the list empty, the month currently in historicoTextBox becomes
            // the event's initial history month.
            if (evento.Historicos.Count == 0)
              evento.HistoricoInicial = this.historicoTextBox.MesAno;
          }
        }
      }
    }

    /// <summary>
    /// Opens a record passed in by the caller. ParametroRelatorio is read as a ushort code and
    /// looked up with EventoBiz.Existe. ParametroSelecionarRegistro is split on '|', and the part
    /// after the first '|' is read as the code and loaded with EventoBiz.Le; for example "X|15"
    /// loads code 15. That value needs a '|', or indexing [1] throws. When both parameters are set,
    /// EditaRegistros runs twice and the second call comes last.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
      string paramRelatorio = ParametroRelatorio;
      if (!string.IsNullOrEmpty(paramRelatorio))
      {
        ushort codigo = Conversao.ParaUshort(paramRelatorio);
        EventoSistema evento = Editor.EventoBiz.Existe(codigo);
        if (evento != null)
          Editor.EditaRegistros(new object[] { evento });
      }

      string parametroRegistro = ParametroSelecionarRegistro;
      if (!string.IsNullOrEmpty(parametroRegistro))
      {
        paramRelatorio = parametroRegistro.Split('|')[1];
        ushort codigo = Conversao.ParaUshort(paramRelatorio);
        EventoSistema registro = Editor.EventoBiz.Le(codigo);
        if (registro != null)
          Editor.EditaRegistros(new object[] { registro });
      }
    }

    /// <summary>
    /// Single-change overload: checks against an empty history list with item index -1.
    /// </summary>
    public bool PermiteAlteracao(MesAno mesAno, TipoAcaoItensEditor acao)
    {
      return PermiteAlteracao(mesAno, acao, new List<HistoricoRubrica>(), -1);
    }

    public bool PermiteAlteracao(MesAno mesAno, TipoAcaoItensEditor acao, List<HistoricoRubrica> historicos,
      int itemIndex)
    {
      // GetConsistenciaHistorico returns the reason a change breaks the limits. When it returns no
      // text the change is allowed; any other text is shown as a warning and the change is
      // refused.
      var msg = SelecaoAcaoEventos.GetConsistenciaHistorico(this.Limites, mesAno, acao, historicos, itemIndex);
      if (msg == string.Empty)
        return true;

      System.Windows.Forms.MessageBox.Show(msg, "Históricos", System.Windows.Forms.MessageBoxButtons.OK,
        System.Windows.Forms.MessageBoxIcon.Exclamation);
      return false;
    }

    #endregion Métodos Públicos

    #region Sobrepostos

    protected override TamanhoTelaFiltro TamanhoTelaFiltro()
    {
      return WK.Windows.Filtro.Enums.TamanhoTelaFiltro.Normal;
    }

    /// <summary>
    /// Código and Descrição are always offered. When PossuiPonto is false the full set of fields
    /// follows, most with a custom handler. When it is true only the Tipo combo is added, with the
    /// same arguments as in the full set.
    /// </summary>
    public override void AdicionaCamposFiltro()
    {
      var tiposEventoFixa = new[]
      {
        TipoEvento.Memorando.ToString(), TipoEvento.Depósito.ToString(), TipoEvento.DepósitoAutônomo.ToString(),
        TipoEvento.Fpas.ToString(), TipoEvento.FGTS.ToString(), TipoEvento.TipoAgenteIntegração.ToString()
      };

      var tiposSalario = new[]
      {
        TipoSalario.FBPonto.ToString(), TipoSalario.FGTS.ToString(), TipoSalario.SubstitutoSindical.ToString(),
        TipoSalario.Base.ToString(), TipoSalario.Diferenciado.ToString(), TipoSalario.Eventual.ToString()
      };
      filtroHelper.AdicionaCampo(x => x.Codigo).ComPrioridade(PrioridadeFiltro.Alto)
        .ComDescricao("Código: ").ParaFiltragem(TipoFiltro.Numero).ComControl("ev_cod").NumericTextBox<ushort>();
      filtroHelper.AdicionaCampo(x => x.Descricao).ComDescricao("Descrição: ")
        .ParaFiltragem(TipoFiltro.String).ComControl("ev_des").WKTextBox();
      if (!PossuiPonto)
      {
        filtroHelper.AdicionaCampo(x => x.Regra).ComPrioridade(PrioridadeFiltro.Normal)
          .ComDescricao("Regra: ").FiltroCustom(OnFiltrarRegra).ParaFiltragem(TipoFiltro.String)
          .ComControl("ev_reg").WKTextBox();
        filtroHelper.AdicionaCampo(x => x.Tipo).ComDescricao("Tipo: ").ComControl("ev_tipo")
          .BaseEnumComboBox<TipoEvento>(false, tiposEventoFixa, true);
        filtroHelper.AdicionaCampo(x => x.IdMediaEvento).ComDescricao("Média: ").ComControl("ev_media")
          .F4TextBoxSelecaoMultipla<MediaEvento, MediaEventoTextBoxSelecaoMultipla>(x => x.Id);
        filtroHelper.AdicionaCampo(x => x.Descricao).ComPrioridade(PrioridadeFiltro.Normal)
          .ComDescricao("Adicional: ").FiltroCustom(OnFiltrarAdicionais).ComControl("ev_add")
          .F4TextBoxSelecaoMultipla<Adicional, AdicionalTextBoxSelecaoMultipla>(x => x.IdPadrao);
        filtroHelper.AdicionaCampo(x => x.IdPadrao).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Vínculos: ")
          .FiltroCustom(OnFiltrarVinculo).ComControl("ev_vinc").F4TextBoxSelecaoMultipla<Vinculo, VinculoTextBoxSelecaoMultipla>(x => x.Id);
        filtroHelper.AdicionaCampo(x => x.TemSituacoesBase).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Situação: ")
          .FiltroCustom(OnFiltrarSituacao).ComControl("ev_sit").F4TextBoxSelecaoMultipla<Situacao, SituacaoTextBoxSelecaoMultipla>(x => x.Id);
        filtroHelper.AdicionaCampo(x => x.INSSFolha).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Folhas: ")
          .FiltroCustom(OnFiltrarTipoFolha).ComControl("ev_folh").CheckableTextBox<TipoFolha>();
        filtroHelper.AdicionaCampo(x => x.DesconsideraTipoSalario).ComPrioridade(PrioridadeFiltro.Normal)
          .ComDescricao("Tipos Salário: ").FiltroCustom(OnFiltrarSalario)
          .ComControl("ev_sal").CheckableTextBox<TipoSalario>(1, tiposSalario);
        filtroHelper.AdicionaCampo(x => x.DesconsideraCBO).ComPrioridade(PrioridadeFiltro.Normal)
          .ComDescricao("CBOs: ").FiltroCustom(OnFiltrarCBO).ComControl("ev_cbo")
          .F4TextBoxSelecaoMultipla<CBO, CBOTextBoxSelecaoMultipla>(x => x.Codigo);

        // The accumulator choices are given as EnumHelper descriptions, unlike the salary and
        // event type lists, which use enum names from ToString.
        var tiposAcumuladores = new[]
        {
          EnumHelper.GetDescricao(TipoAcumulador.FGTS), EnumHelper.GetDescricao(TipoAcumulador.TABF)
        };
        filtroHelper.AdicionaCampo(x => x.Codigo).ComPrioridade(PrioridadeFiltro.Normal)
          .ComDescricao("Acumuladores: ").FiltroCustom(OnFiltrarAcumuladores).ComControl("ev_acum")
          .CheckableTextBox<TipoAcumulador>(2, true, tiposAcumuladores);
      }
      else
      {
        filtroHelper.AdicionaCampo(x => x.Tipo).ComDescricao("Tipo: ").ComControl("ev_tipo")
          .BaseEnumComboBox<TipoEvento>(false, tiposEventoFixa, true);
      }
    }

    /// <summary>
    /// Keeps events whose adicional ids match the picked adicionais' IdPadrao values, as decided by
    /// ContemGeneric. The id sequence is deferred, so it is re-evaluated for each event.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarAdicionais(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var ids = args.CampoFiltro.Valores.OfType<Adicional>().Select(x => x.IdPadrao);
      return args.ListaFiltrada.Where(evento => ids.ContemGeneric(evento.IdsAdicionais));
    }

    /// <summary>
    /// Keeps events that consider at least one picked vinculo by its Id. OfType drops values of
    /// other types, so with no picked vinculos Any is false for every event and the result is
    /// empty.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarVinculo(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var vinculos = args.CampoFiltro.Valores.OfType<Vinculo>();
      return args.ListaFiltrada.Where(evento => vinculos.Any(vinculo => evento.EventoConsideraVinculo(vinculo.Id)));
    }

    /// <summary>
    /// Same any-match rule for situations, passing each Situacao object itself to
    /// EventoConsideraSituacao.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarSituacao(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var situacoes = args.CampoFiltro.Valores.OfType<Situacao>();
      return args.ListaFiltrada.Where(evento => situacoes.Any(evento.EventoConsideraSituacao));
    }

    /// <summary>
    /// The picked salary types are materialized once with ToList; an event passes if it considers
    /// any of them.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarSalario(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var tipoSalario = args.CampoFiltro.Valores.OfType<TipoSalario>().ToList();
      return args.ListaFiltrada.Where(evento => tipoSalario.Any(evento.EventoConsideraTipoSalario));
    }

    /// <summary>
    /// Matches by CBO code rather than by CBO object: each picked CBO is reduced to Codigo before
    /// EventoConsideraCBO is asked.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarCBO(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var cbos = args.CampoFiltro.Valores.OfType<CBO>();
      var cbosFiltrado = cbos.Select(x => x.Codigo);
      return args.ListaFiltrada.Where(evento => cbosFiltrado.Any(x => evento.EventoConsideraCBO(x)));
    }

    /// <summary>
    /// Same any-match rule for payroll types, with the picked values materialized once.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarTipoFolha(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var tipoFolha = args.CampoFiltro.Valores.OfType<TipoFolha>().ToList();
      return args.ListaFiltrada.Where(evento => tipoFolha.Any(evento.EventoConsideraTipoFolha));
    }

    /// <summary>
    /// An event passes when TemAcumulador is true for at least one picked accumulator type.
    /// </summary>
    private static IEnumerable<Evento> OnFiltrarAcumuladores(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      var tipoAcumulador = args.CampoFiltro.Valores.OfType<TipoAcumulador>().ToList();
      return args.ListaFiltrada.Where(evento => tipoAcumulador.Any(evento.TemAcumulador));
    }

    /// <summary>
    /// An instance method because it needs Editor to resolve each event's rule name. The field's
    /// Valores, converted to text, is matched as a substring through StringHelper.Contains.
    /// </summary>
    private IEnumerable<Evento> OnFiltrarRegra(object sender, OnFiltrarCustomEventArgs<Evento> args)
    {
      string regra = args.CampoFiltro.Valores.ToString();
      return args.ListaFiltrada.Where(evento => StringHelper.Contains(Editor.GetNomeRegra(evento), regra));
    }

    private void tipoEventoComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
      TipoEvento tipoEvento = tipoEventoComboBox.TipoEventoSelecionado;

      // The checkbox is usable only for Provento events and only when PossuiFolha is true; any
      // other type disables it.
      desconsiderarRubricaReciboPagamentoCheckBox.Enabled = tipoEvento == TipoEvento.Provento && PossuiFolha;
    }

    public override WKGrid WKGrid
    {
      get { return wkGrid; }
    }

    #endregion Sobrepostos

    /// <summary>
    /// Only an OK result from the deactivation dialog triggers RadarWinApp.Current.Atualiza; any
    /// other result changes nothing here.
    /// </summary>
    private void inativarRubricasCommand_CommandExecute(object sender, EventArgs e)
    {
      using (InativaRubricasForm form = new InativaRubricasForm())
      {
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          RadarWinApp.Current.Atualiza();
        }
      }
    }
    /// <summary>
    /// Shows the eSocial events linked to the first selected event. The null-conditional makes the
    /// check false when the selection is not an Evento, and an Id of zero or less opens nothing.
    /// </summary>
    public override void VisualizaEventoseSocial()
    {
      Evento evento = this.Editor.Selecionados[0].Editado as Evento;
      if (evento?.Id > 0)
      {
        using (var form = new EventoseSocialForm($"{evento.Codigo} - {evento.Descricao}"))
        {
          // The ids of every row returned by TabelaeSocialBiz.Busca are passed along with the
          // event's eSocial codes, which are looked up with the default TipoFolha value.
          var motivosISenConsideradas = this.Editor.TabelaeSocialBiz.Busca().Select(x => x.Id).ToArray();
          form.MostrarEventos(EventoSistema.GetCodigoeSocial(evento.Id, default(TipoFolha)), motivosISenConsideradas);
          form.ShowDialog();
        }
      }
    }
  }
}
