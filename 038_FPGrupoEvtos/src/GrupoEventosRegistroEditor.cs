/*
 * Lists, saves and deletes event groups (GrupoEventos) through GrupoEventosBiz, and writes an
 * audit log entry for each change. When the application has the "S" argument, listing, saving and
 * deleting use the system-table variants instead. A save runs in two steps: OnGravaRegistros
 * persists each edited record and rebuilds the event's Registro pairs around the saved objects,
 * then OnRegistrosGravados merges those pairs into the shared ArrayList. Deletion is split the
 * same way between OnExcluiRegistros and OnRegistrosExcluidos. Three event dictionaries are
 * rebuilt each time a company is initialized, and they answer lookups by Id, by IdPadrao and for
 * system events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using WK;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPGrupoEvtos
{
	/// <summary>
	/// Editor for GrupoEventos records, holding the displayed list and two Biz objects bound to the
	/// current company.
	/// </summary>
	[RegistroType(typeof(GrupoEventos))]
	sealed internal class GrupoEventosRegistroEditor : RadarRegistroEditor {
		GrupoEventosBiz grupoEventosBiz;
		EventoBiz eventoBiz;
		/// <summary>
		/// Events from EventoBiz.Busca() keyed by their nonzero IdPadrao. All three dictionaries
		/// stay null until CarregaDictionaryEventos first runs, so the lookup methods need a
		/// company to have been initialized first.
		/// </summary>
		private Dictionary<ushort, Evento> dictEvtosIdPadrao;
		/// <summary>
		/// Events from EventoBiz.Busca() keyed by Id, plus any event that GetEvento reads on
		/// demand.
		/// </summary>
		private Dictionary<ushort, Evento> dictEvtosId;
		/// <summary>
		/// Events from EventoBiz.Busca(true) keyed by Id.
		/// </summary>
		private Dictionary<ushort, Evento> dictEvtosSistema;

		/// <summary>
		/// Created on first access with the current company; after that, OnInicializouEmpresa moves
		/// it to the new company instead of recreating it.
		/// </summary>
		internal GrupoEventosBiz GrupoEventosBiz { get { 
			return grupoEventosBiz ?? (grupoEventosBiz = new GrupoEventosBiz(RadarInstance.EmpresaAtual)); 
		} }
		internal EventoBiz EventoBiz { get {
			return eventoBiz ?? (eventoBiz = new EventoBiz(RadarInstance.EmpresaAtual)); 
		} }

		/// <summary>
		/// Every listing, save and delete branches on this between the normal and the system
		/// methods of GrupoEventosBiz.
		/// </summary>
		public bool EditarGruposSistema => RadarWinApp.TemArgumento("S");

		/// <summary>
		/// Handlers are attached only at run time, and Dispose detaches each one.
		/// </summary>
		public GrupoEventosRegistroEditor() : base() {
			if (!DesignMode) {
				RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
				this.GravaRegistros += OnGravaRegistros;
				this.ExcluiRegistros += OnExcluiRegistros;
				this.RegistrosGravados += OnRegistrosGravados;
				this.RegistrosExcluidos += OnRegistrosExcluidos;
			}
		}

		/// <summary>
		/// Detaching from RadarInstance.InicializouEmpresa stops a disposed editor from being
		/// called when the company changes.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				this.GravaRegistros -= OnGravaRegistros;
				this.ExcluiRegistros -= OnExcluiRegistros;
				this.RegistrosGravados -= OnRegistrosGravados;
				this.RegistrosExcluidos -= OnRegistrosExcluidos;
				eventoBiz?.Dispose();
				grupoEventosBiz?.Dispose();
				this.list = null;
				this.dictEvtosId = null;
				this.dictEvtosIdPadrao = null;
				this.dictEvtosSistema = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The existing Biz objects are moved to the new company before the dictionaries are
		/// reloaded, because CarregaDictionaryEventos reads through EventoBiz.
		/// </summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e) {
			if (grupoEventosBiz != null) grupoEventosBiz.Empresa = e.Empresa;
			if (eventoBiz != null) eventoBiz.Empresa = e.Empresa;
			CarregaDictionaryEventos();
		}

		/// <summary>
		/// Every read and write goes through the wrapper from CollectionHelper.GetSynchronizedList,
		/// never through the raw field.
		/// </summary>
		ArrayList list = new ArrayList();
		public override object DataSource {
			get { return CollectionHelper.GetSynchronizedList(this.list); }
		}

		/// <summary>
		/// Refills the existing ArrayList in place rather than replacing the field. A null lista
		/// throws at ToArray.
		/// </summary>
		public void SetDataSource(ArrayList lista) {
			var list = CollectionHelper.GetSynchronizedList(this.list);
			list.Clear();
			list.AddRange(lista.ToArray());
		}

		/// <summary>
		/// A tipoGrupoEventos of 0 lists every group returned. Any other value keeps only the
		/// groups of that type.
		/// </summary>
		public void MostraGrupoEventosTipo(TipoGrupoEventos tipoGrupoEventos) {
			var list = CollectionHelper.GetSynchronizedList(this.list);
			list.Clear();
			foreach (GrupoEventos grupo in ((IEnumerable<GrupoEventos>)(this.EditarGruposSistema ? GrupoEventosBiz.BuscaSistema() : GrupoEventosBiz.Busca(true)))
				.Where(grupo => grupo.TipoGrupoEventos == tipoGrupoEventos || tipoGrupoEventos == 0)) {
				list.Add(grupo);
			}
		}

		/// <summary>
		/// GetEditados and GetIniciais are parallel arrays, so index i pairs each edited record
		/// with its original. Grava and GravaSistema take the record by ref, so the log and the new
		/// Registro pair use whatever object the save leaves there. Replacing e.Registros lets
		/// OnRegistrosGravados see the saved objects.
		/// </summary>
		void OnGravaRegistros(object sender, RegistroEventArgs e) {
			RegistroCollection novosRegistros = new RegistroCollection();
			var registrosEditados = e.Registros.GetEditados();
			var registrosIniciais = e.Registros.GetIniciais();
			for (int i = 0; i < registrosEditados.Length; i++) {
				var registro = (GrupoEventos)registrosEditados[i];
				var inicial = (GrupoEventos)registrosIniciais[i];
				if (!this.EditarGruposSistema) {
					GrupoEventosBiz.Grava(ref registro);
				} else {
					GrupoEventosBiz.GravaSistema(ref registro);
				}
				GeraLog(registro, inicial);
				Registro novoRegistro = new Registro(registrosIniciais[i], registro);
				novosRegistros.Add(novoRegistro);
			}
			e.Registros.Clear();
			e.Registros.AddRange(novosRegistros);
		}

		void OnRegistrosGravados(object sender, RegistroEventArgs e) {
			ArrayList list = CollectionHelper.GetSynchronizedList(this.list);
			foreach (Registro item in e.Registros) {
				// An original Id of 0 marks a new group, which is appended. Otherwise the original
				// object is located by IndexOf and replaced, and it is skipped if it is not in the
				// list.
				if (((GrupoEventos)item.Inicial).Id == 0) {
					list.Add(item.Editado);
				} else {
					int index = list.IndexOf(item.Inicial);
					if (index != -1) {
						list[index] = item.Editado;
					}
				}
			}

		}

		void OnExcluiRegistros(object sender, RegistroEventArgs e) {
			// Deletes by the original record's Id, then logs the full description of the deleted
			// group.
			foreach (GrupoEventos registro in (object[])e.Registros.GetIniciais()) {
				if (this.EditarGruposSistema) {
					GrupoEventosBiz.ExcluiSistema(registro.Id);
				} else {
					GrupoEventosBiz.Exclui(registro.Id);
				}
				base.LogExclusao(registro.GetHashCode(), TipoProcessoLog.GruposEventos, CriaMensagem(registro));
			}
		}

		/// <summary>
		/// Removes each original object that is still in the list; objects not found are ignored.
		/// </summary>
		void OnRegistrosExcluidos(object sender, RegistroEventArgs e) {
			var list = CollectionHelper.GetSynchronizedList(this.list);
			foreach (Registro item in e.Registros) {
				var registro = (GrupoEventos)item.Inicial;
				var indice = list.IndexOf(registro);
				if (indice != -1) {
					list.RemoveAt(indice);
				}
			}
		}

		/// <summary>
		/// Reuses each dictionary once created, clearing it instead of allocating a new one. When
		/// events repeat an Id or IdPadrao, the last one read wins.
		/// </summary>
		private void CarregaDictionaryEventos() {
			if (dictEvtosIdPadrao == null) {
				dictEvtosIdPadrao = new Dictionary<ushort, Evento>();
			} else {
				dictEvtosIdPadrao.Clear();
			}
			if (dictEvtosId == null) {
				dictEvtosId = new Dictionary<ushort, Evento>();
			} else {
				dictEvtosId.Clear();
			}
			if (dictEvtosSistema == null) {
				dictEvtosSistema = new Dictionary<ushort, Evento>();
			} else {
				dictEvtosSistema.Clear();
			}

			foreach (Evento evento in EventoBiz.Busca()) {
				dictEvtosId[evento.Id] = evento;
				if (evento.IdPadrao != 0) {
					dictEvtosIdPadrao[evento.IdPadrao] = evento;
				}
			}
			foreach (Evento evento in EventoBiz.Busca(true)) {
				dictEvtosSistema[evento.Id] = evento;
			}
			EventoBiz.TabelaSistema = EditarGruposSistema; // Busca(true) left the Biz on the system table
		}

		/// <summary>
		/// Returns null for an IdPadrao that was 0 or not found.
		/// </summary>
		internal Evento GetEventoPadrao(ushort idPadrao) {
			if (dictEvtosIdPadrao.ContainsKey(idPadrao)) {
				return dictEvtosIdPadrao[idPadrao];
			}
			return null;
		}

		/// <summary>
		/// An event counts as inactive when Busca() did not return it. Because GetEvento adds the
		/// events it reads on demand, a later call for the same id returns false.
		/// </summary>
		public bool EhEventoInativo(ushort idEvento) {
			return !dictEvtosId.ContainsKey(idEvento);
		}

		/// <summary>
		/// On a cache miss, the event is read with EventoBiz.Le, wrapped in an Evento and cached
		/// under its Id for later calls.
		/// </summary>
		internal Evento GetEvento(ushort id) {
			if (dictEvtosId.ContainsKey(id)) {
				return dictEvtosId[id];
			}
			var ev = new Evento(EventoBiz.Le(id));
			if (ev != null) {
				dictEvtosId[ev.Id] = ev;
			}
			return ev;
		}

		/// <summary>
		/// Returns null when the id was not among the Busca(true) results.
		/// </summary>
		internal Evento GetEventoSistema(ushort id) {
			if (dictEvtosSistema.ContainsKey(id)) {
				return dictEvtosSistema[id];
			}
			return null;
		}
		#region LOG
		/// <summary>
		/// An original Id of 0 means an inclusion, logged with the full description. Otherwise a
		/// from/to pair is logged only when CriaMensagemDePara reports a change.
		/// </summary>
		private void GeraLog(GrupoEventos registro, GrupoEventos inicial) {
			if (inicial.Id != 0) {
				var de_para = this.CriaMensagemDePara(inicial, registro);
				if (de_para.RegistroFoiAlterado()) {
					base.AlteracaoDe(inicial.GetHashCode(), TipoProcessoLog.GruposEventos, de_para.De);
					base.AlteracaoPara(registro.GetHashCode(), TipoProcessoLog.GruposEventos, de_para.Para);
				}
			} else {
				base.LogInclusao(registro.GetHashCode(), TipoProcessoLog.GruposEventos, this.CriaMensagem(registro));
			}
		}

		/// <summary>
		/// Example: Codigo 5 and Nome "Base" produce "Cód.:  5, Nome:  Base" (two spaces, from the
		/// "{0} {1}" format). Empty fields are left out.
		/// </summary>
		private string CriaMensagem(GrupoEventos registro) {
			StringBuilder sb = new StringBuilder();
			this.AppendDescription(sb, "Cód.: ", registro.Codigo.ToString(), false);
			this.AppendDescription(sb, "Nome: ", registro.Nome, true);
			this.AppendDescription(sb, "Desc.: ", registro.Descricao, true);
			this.AppendDescription(sb, "Tp.: ", registro.TipoGrupoEventos.GetDescricao(), true);
			this.AppendDescription(sb, "Rub.: ", CriaMensagemListaItemsComposicao(registro.ItemsComposicao), true);
			this.AppendDescription(sb, "Rub. Inc.: ", CriaMensagemListaItemsComposicao(registro.ItemsIncluidos), true);
			this.AppendDescription(sb, "Rub. Exc.: ", CriaMensagemListaItemsComposicao(registro.ItemsExcluidos), true);

			return sb.ToString();
		}

		/// <summary>
		/// Each item becomes "code, value type, operation", and items are joined by "| ". For
		/// example, event 10 with ValorBase and Soma followed by event 20 with Referencia and
		/// Subtracao gives "10, Vlr. Base, (+)| 20, Ref., (-)". Events are read through EventoBiz,
		/// whose TabelaSistema was set to match EditarGruposSistema.
		/// </summary>
		private string CriaMensagemListaItemsComposicao(List<ItemGrupoEventos> itens) {
			var sb = new StringBuilder();

			for (int i = 0; i < itens.Count; i++) {
				var item = itens[i];
				var evento = EventoBiz.Le(item.IdEvento);
				if (i != 0) {
					sb.Append("| ");
				}
				this.AppendDescription(sb, string.Empty, evento.Codigo.ToString(), incluirSeparador: false);
				this.AppendDescription(sb, string.Empty, this.DeParaTipoValorEvento(item.TipoValorEvento), incluirSeparador: true);
				this.AppendDescription(sb, string.Empty, this.DeParaTipoOperacao(item.TipoOperacao), incluirSeparador: true);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Code and name are written on both sides so each log line identifies the group.
		/// Description, type and the three item lists appear only when they changed, each list
		/// under its label followed by its diff text.
		/// </summary>
		private MessageDePara CriaMensagemDePara(GrupoEventos inicial, GrupoEventos registro) {
			var sbDe = new StringBuilder();
			var sbPara = new StringBuilder();
			this.AppendDescription(sbDe, "Cód.: ", inicial.Codigo.ToString(), false);
			this.AppendDescription(sbPara, "Cód.: ", registro.Codigo.ToString(), false);
			this.AppendDescription(sbDe, "Nome: ", inicial.Nome, true);
			this.AppendDescription(sbPara, "Nome: ", registro.Nome, true);
			if(registro.Descricao != inicial.Descricao) {
				this.AppendDescription(sbDe, "Desc.: ", inicial.Descricao, true);
				this.AppendDescription(sbPara, "Desc.: ", registro.Descricao, true);
			}
			if(registro.TipoGrupoEventos != inicial.TipoGrupoEventos) {
				this.AppendDescription(sbDe, "Tp.: ", inicial.TipoGrupoEventos.GetDescricao(), true);
				this.AppendDescription(sbPara, "Tp.: ", registro.TipoGrupoEventos.GetDescricao(), true);
			}
			var de_para_composicao = CriaMensagemDeParaListaItemsComposicao(inicial.ItemsComposicao, registro.ItemsComposicao);
			if(de_para_composicao.RegistroFoiAlterado()) {
				this.AppendDescription(sbDe, string.Empty, "Rub.: ", incluirSeparador: true);
				this.AppendDescription(sbPara, string.Empty, "Rub.: ", incluirSeparador: true);
				sbDe.Append(de_para_composicao.De);
				sbPara.Append(de_para_composicao.Para);
			}
			var de_para_inclu = CriaMensagemDeParaListaItemsComposicao(inicial.ItemsIncluidos, registro.ItemsIncluidos);
			if(de_para_inclu.RegistroFoiAlterado()) {
				this.AppendDescription(sbDe, string.Empty, "Rub. Inc.: ", incluirSeparador: true);
				this.AppendDescription(sbPara, string.Empty, "Rub. Inc.: ", incluirSeparador: true);
				sbDe.Append(de_para_inclu.De);
				sbPara.Append(de_para_inclu.Para);
			}
			var de_para_exclu = CriaMensagemDeParaListaItemsComposicao(inicial.ItemsExcluidos, registro.ItemsExcluidos);
			if(de_para_exclu.RegistroFoiAlterado()) {
				this.AppendDescription(sbDe, string.Empty, "Rub. Exc.: ", incluirSeparador: true);
				this.AppendDescription(sbPara, string.Empty, "Rub. Exc.: ", incluirSeparador: true);
				sbDe.Append(de_para_exclu.De);
				sbPara.Append(de_para_exclu.Para);
			}
			return new MessageDePara(sbDe.ToString(), sbPara.ToString());
		}

		/// <summary>
		/// Items are matched by IdEvento in three passes. Items in both lists whose fields changed
		/// go under "Alt.: " on both sides. New items and removed items each go on the Para side
		/// only, under ", Inc.: " and ", Exc.: ". Example: old {10 Soma}, new {10 Subtracao, 20
		/// ValorBase Soma} gives De "Alt.: 10, (+)" and Para "Alt.: 10, (-), Inc.: 20, Vlr. Base,
		/// (+)".
		/// </summary>
		private MessageDePara CriaMensagemDeParaListaItemsComposicao(IEnumerable<ItemGrupoEventos> oldValues, IEnumerable<ItemGrupoEventos> newValues) {
			var sbDe = new StringBuilder();
			var sbPara = new StringBuilder();
			bool primeiro = true;
			foreach (var item in oldValues) {
				// When new items repeat an IdEvento, only the first is compared.
				var itemOrig = newValues.FirstOrDefault(x => x.IdEvento == item.IdEvento);
				if (itemOrig != null) {
					var mdp = this.CriaMensagemDeParaItemComposicao(item, itemOrig);
					if (mdp.RegistroFoiAlterado()) {
						if (primeiro) {
							sbDe.Append("Alt.: ");
							sbPara.Append("Alt.: ");
						} else {
							sbDe.Append("|");
							sbPara.Append("|");
						}
						sbDe.Append(mdp.De);
						sbPara.Append(mdp.Para);
						primeiro = false;
					}
				}
			}
			primeiro = true;
			foreach (var item in newValues.Where(x => !oldValues.Any(y => x.IdEvento == y.IdEvento))) {
				if (primeiro) {
					this.AppendDescription(sbPara, string.Empty, "Inc.: ");
				} else {
					sbPara.Append("|");
				}
				var mdp = this.CriaMensagemDeParaItemComposicao(null, item);
				sbPara.Append(mdp.Para);
				primeiro = false;
			}
			primeiro = true;
			// A removed item is passed as the edited argument, so its code and fields land in
			// Para.
			foreach (var item in oldValues.Where(x => !newValues.Any(y => x.IdEvento == y.IdEvento))) {
				if (primeiro) {
					this.AppendDescription(sbPara, string.Empty, "Exc.: ");
				} else {
					sbPara.Append("|");
				}
				var mdp = this.CriaMensagemDeParaItemComposicao(null, item);
				sbPara.Append(mdp.Para);
				primeiro = false;
			}
			return new MessageDePara(sbDe.ToString(), sbPara.ToString());
		}

		/// <summary>
		/// A null side prints no code, and its value type and operation compare as different from
		/// any non-null value. So an item set against null prints all its set fields on its own
		/// side.
		/// </summary>
		private MessageDePara CriaMensagemDeParaItemComposicao(ItemGrupoEventos inicial, ItemGrupoEventos editado) {
			var sbDe = new StringBuilder();
			var sbPara = new StringBuilder();
			EventoSistema evtoInic = null, evtoEdit = null;
			if (inicial != null) {
				evtoInic = this.EventoBiz.Le(inicial.IdEvento);
			}
			if (editado != null) {
				evtoEdit = this.EventoBiz.Le(editado.IdEvento);
			}
			this.AppendDescription(sbDe, string.Empty, evtoInic?.Codigo.ToString(), incluirSeparador: false);
			this.AppendDescription(sbPara, string.Empty, evtoEdit?.Codigo.ToString(), incluirSeparador: false);
			if (inicial?.TipoValorEvento != editado?.TipoValorEvento) {
				this.AppendDescription(sbDe, string.Empty, this.DeParaTipoValorEvento(inicial?.TipoValorEvento), incluirSeparador: true);
				this.AppendDescription(sbPara, string.Empty, this.DeParaTipoValorEvento(editado?.TipoValorEvento), incluirSeparador: true);
			}
			if (inicial?.TipoOperacao != editado?.TipoOperacao) {
				this.AppendDescription(sbDe, string.Empty, this.DeParaTipoOperacao(inicial?.TipoOperacao), incluirSeparador: true);
				this.AppendDescription(sbPara, string.Empty, this.DeParaTipoOperacao(editado?.TipoOperacao), incluirSeparador: true);
			}
			return new MessageDePara(sbDe.ToString(), sbPara.ToString());
		}

		/// <summary>
		/// A null or empty valor is skipped together with its separator. So when the first value is
		/// empty, the next text still begins with ", ".
		/// </summary>
		private void AppendDescription(StringBuilder sb, string descricao, string valor, bool incluirSeparador = true) {
			if (string.IsNullOrEmpty(valor)) {
				return;
			}
			if (incluirSeparador) {
				sb.Append(", ");
			}
			if (!string.IsNullOrEmpty(descricao)) {
				sb.Append(string.Format("{0} {1}", descricao, valor));
			} else {
				sb.Append(valor);
			}
		}

		/// <summary>
		/// Case 0 covers the enum's zero value. Null and unlisted values give an empty string,
		/// which AppendDescription then drops.
		/// </summary>
		private string DeParaTipoValorEvento(TipoValorEvento? tipoValorEvento) {
			if (tipoValorEvento != null) {
				switch (tipoValorEvento) {
					case 0:
						return "Nenhum";
					case TipoValorEvento.ValorBase:
						return "Vlr. Base";
					case TipoValorEvento.ValorCalculado:
						return "Vlr. Calc.";
					case TipoValorEvento.Intervalo:
						return "Vlr. Int.";
					case TipoValorEvento.Referencia:
						return "Ref.";
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Null and unlisted operations give an empty string, which AppendDescription then drops.
		/// </summary>
		private string DeParaTipoOperacao(TipoOperacao? tipoOperacao) {
			if (tipoOperacao != null) {
				switch (tipoOperacao) {
					case TipoOperacao.Nenhuma:
						return "Nenhum";
					case TipoOperacao.Soma:
						return "(+)";
					case TipoOperacao.Subtracao:
						return "(-)";
				}
			}
			return string.Empty;
		}
		#endregion
	}
}
