/*
 * Lists and edits Evento records for the current company. An in-memory list, filled from
 * EventoBiz, is the editor's data source. Saving happens in two events: OnGravaRegistros persists
 * each edited item and puts the saved objects into the event's records. OnRegistrosGravados then
 * adds or replaces them in the list and writes log entries. Log texts are built per section
 * (Principal, Acumuladores, Bases, Filtro), several only when Modulos contains the payroll module.
 * Item histories are compared version by version, keyed by month. Business objects are created on
 * first use, moved to a new company when it is initialized, and disposed with the editor.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Windows.Forms;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;

namespace DFEvento
{
    /// <summary>
    /// The attribute ties this editor to the Evento record type, and the base RadarRegistroEditor
    /// supplies the record events subscribed in the constructor.
    /// </summary>
    [RegistroTypeAttribute(typeof(Evento))]
    internal sealed class EventoRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Replaces the list's contents in place rather than swapping the list object, so
        /// DataSource keeps returning a wrapper over the same backing list that a bound grid
        /// already holds.
        /// </summary>
        public override void SetDataSourceFiltrado(ArrayList Lista)
        {
            ArrayList localList = CollectionHelper.GetSynchronizedList(this.list);
            localList.Clear();
            localList.AddRange(Lista.ToArray());
        }

        #region Variáveis

        /// <summary>
        /// Each business object below is created on first access with the company current at that
        /// moment, so only the ones actually used exist and need disposing or repointing later.
        /// </summary>
        internal EventoBiz EventoBiz { get { return this.eventoBiz ?? (this.eventoBiz = new EventoBiz(RadarInstance.EmpresaAtual)); } }
        /// <summary>
        /// Backing store for DataSource; the code here reads and writes it through
        /// CollectionHelper.GetSynchronizedList.
        /// </summary>
        private ArrayList list = new ArrayList();
        public VinculoBiz VinculoBiz { get { return this.vinculoBiz ?? (this.vinculoBiz = new VinculoBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        private AdicionalBiz AdicionalBiz { get { return this.adicionalBiz ?? (this.adicionalBiz = new AdicionalBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        private MediaEventoBiz MediaEvtoBiz { get { return this.mediaEvtoBiz ?? (this.mediaEvtoBiz = new MediaEventoBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        public SituacaoBiz SituacaoBiz { get { return this.situacaoBiz ?? (this.situacaoBiz = new SituacaoBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        public TabelaEventoBiz TabelaEventoBiz { get { return this.tabelaEventoBiz ?? (this.tabelaEventoBiz = new TabelaEventoBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        public TabelaeSocialBiz TabelaeSocialBiz { get { return this.tabelaeSocialBiz ?? (this.tabelaeSocialBiz = new TabelaeSocialBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        public CalculoBiz CalculoBiz { get { return this.calculoBiz ?? (this.calculoBiz = new CalculoBiz(WK.Radar.RadarInstance.EmpresaAtual)); } }
        /// <summary>
        /// Passed to EventoBiz.Busca when the list is reloaded; true when the application was
        /// started with the "S" argument.
        /// </summary>
        public bool TabelaEditar => RadarWinApp.TemArgumento("S");

        private EventoBiz eventoBiz;
        /// <summary>
        /// Stays null until MethodInfoRegra is first read, because MontaMethodInfos creates it
        /// together with the method handle.
        /// </summary>
        private RadarBiz regraBiz;
        private VinculoBiz vinculoBiz;
        private CalculoBiz calculoBiz;
        private AdicionalBiz adicionalBiz;
        private MediaEventoBiz mediaEvtoBiz;
        /// <summary>
        /// Reading this property is what triggers MontaMethodInfos, which also sets regraBiz as a
        /// side effect.
        /// </summary>
        private MethodInfo MethodInfoRegra { get { if (this.methodInfoRegra == null) { this.MontaMethodInfos(); } return this.methodInfoRegra; } }
        private MethodInfo methodInfoRegra;
        private SituacaoBiz situacaoBiz;
        private TabelaEventoBiz tabelaEventoBiz;
        private TabelaeSocialBiz tabelaeSocialBiz;
        /// <summary>
        /// Must be assigned before any record is saved, because every log-text builder reads it
        /// through PossuiModuloFolha.
        /// </summary>
        public Modulo[] Modulos { get; set; }
        /// <summary>
        /// Caches rule descriptions by rule text, including null results for rules whose lookup
        /// threw.
        /// </summary>
        private Dictionary<string, RegraDescricao> regrasDescricaoDictionary;

        #endregion

        #region Contrutor

        public EventoRegistroEditor()
        {
            // In the designer no handlers are attached and the rule cache stays null, so none of
            // the runtime paths are usable there.
            if (!this.DesignMode)
            {
                WK.Radar.RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;
                this.GravaRegistros += this.OnGravaRegistros;
                this.RegistrosGravados += this.OnRegistrosGravados;

                this.regrasDescricaoDictionary = new Dictionary<string, RegraDescricao>();
            }
        }

        /// <summary>
        /// Loads the rule business type by reflection from the assembly found by partial name. It
        /// creates it with the current company and keeps its LeDescricao(string) method. GetType is
        /// called with throwOnError true, so a missing type throws here. A result that is not a
        /// RadarBiz leaves regraBiz null.
        /// </summary>
        private void MontaMethodInfos()
        {
            var classe = WK.ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Biz", "FP").GetType("WK.Radar.Folha.Biz.RegraBiz", true);
            this.regraBiz = Activator.CreateInstance(classe, new object[] { WK.Radar.RadarInstance.EmpresaAtual }) as RadarBiz;

            this.methodInfoRegra = classe.GetMethod("LeDescricao", new[] { typeof(string) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching the company event stops it from calling OnInicializouEmpresa, and so
                // reloading the list, on a disposed editor.
                WK.Radar.RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;
                this.GravaRegistros -= this.OnGravaRegistros;
                this.RegistrosGravados -= this.OnRegistrosGravados;

                // The null checks skip business objects never created by their lazy getters;
                // regraBiz exists only if a rule description was ever looked up.
                if (this.adicionalBiz != null)
                    this.adicionalBiz.Dispose();
                if (this.calculoBiz != null)
                    this.calculoBiz.Dispose();
                if (this.eventoBiz != null)
                    this.eventoBiz.Dispose();
                if (this.mediaEvtoBiz != null)
                    this.mediaEvtoBiz.Dispose();
                if (this.regraBiz != null)
                    this.regraBiz.Dispose();
                if (this.situacaoBiz != null)
                    this.situacaoBiz.Dispose();
                if (this.tabelaEventoBiz != null)
                    this.tabelaEventoBiz.Dispose();
                if (this.tabelaeSocialBiz != null)
                    this.tabelaeSocialBiz.Dispose();
                if (this.vinculoBiz != null)
                    this.vinculoBiz.Dispose();

                this.list = null;
                this.regrasDescricaoDictionary = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Eventos da Empresa

        /// <summary>
        /// Only business objects already created are moved to the new company; ones created later
        /// pick up RadarInstance.EmpresaAtual in their getters.
        /// </summary>
        private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
        {
            if (this.eventoBiz != null)
                this.eventoBiz.Empresa = e.Empresa;
            if (this.regraBiz != null)
                this.regraBiz.Empresa = e.Empresa;
            if (this.adicionalBiz != null)
                this.adicionalBiz.Empresa = e.Empresa;
            if (this.mediaEvtoBiz != null)
                this.mediaEvtoBiz.Empresa = e.Empresa;
            if (this.situacaoBiz != null)
                this.situacaoBiz.Empresa = e.Empresa;
            if (this.vinculoBiz != null)
                this.vinculoBiz.Empresa = e.Empresa;
            if (this.calculoBiz != null)
                this.calculoBiz.Empresa = e.Empresa;
            if (this.tabelaEventoBiz != null)
                this.tabelaEventoBiz.Empresa = e.Empresa;
            if (this.tabelaeSocialBiz != null)
                this.tabelaeSocialBiz.Empresa = e.Empresa;

            // Reloads the list so the grid shows the new company's records.
            this.Atualiza();
        }

        /// <summary>
        /// Clears and refills the same backing list with EventoBiz.Busca(TabelaEditar), keeping the
        /// bound list object unchanged.
        /// </summary>
        public void Atualiza()
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);
            lista.Clear();
            lista.AddRange(this.EventoBiz.Busca(TabelaEditar));
        }

        #endregion

        #region Implementação de RegistroEditor

        public override object DataSource { get { return CollectionHelper.GetSynchronizedList(this.list); } }
        
        /// <summary>
        /// Editados and iniciais are paired by index, so both arrays must have the same length and
        /// order.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                var rubrica = (Evento)editados[i];
                // Grava takes the item by ref, so the object stored below is the one returned by
                // the save, not necessarily the edited instance.
                this.EventoBiz.Grava(ref rubrica);
                registros.Add(new Registro(iniciais[i], rubrica));
            }

            // The event's records are replaced with the saved pairs so that OnRegistrosGravados
            // receives the persisted objects.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                var rubricaInicial = (Evento)registro.Inicial;
                var rubricaEditada = (Evento)registro.Editado;

                // An initial Id of 0 marks a new record: it is appended and logged as an
                // inclusion.
                if (rubricaInicial.Id == 0)
                {
                    lista.Add(rubricaEditada);
                    this.GeraLogInclusao(rubricaEditada);
                }
                else
                {
                    // An existing record is located with IndexOf, which relies on Evento's Equals;
                    // if it is not in the list, nothing is replaced or logged.
                    var i = lista.IndexOf(rubricaInicial);

                    if (i != -1)
                    {
                        lista[i] = rubricaEditada;
                        this.GeraLogAlteracao(rubricaInicial, rubricaEditada);
                    }
                }
            }
        }

        /// <summary>
        /// Logs a new item as a single version with no month key, so the key prefix is just the Id.
        /// </summary>
        private void GeraLogInclusao(Evento evento)
        {
            // Principal
            this.LogInclusao(evento, MesAno.MinValue);
        }

        private bool PossuiModuloFolha()
        {
            return Modulos.Contains(Modulo.FolhaPagamento);
        }

        /// <summary>
        /// Key prefix example: Id 15 with MesAno.MinValue gives "(15) ", while a history month
        /// gives "(15) &lt;month&gt; - ". Entries are keyed by the item's hash code. Principal is
        /// always logged, Acumuladores only with the payroll module and accumulators, Bases
        /// whenever the item has calculation bases, and Filtro only with the payroll module.
        /// </summary>
        private void LogInclusao(Evento rubrica, MesAno mesAno)
        {
            string chaveVersao = $"({rubrica.Id}) ";

            if (mesAno != MesAno.MinValue)
            {
                chaveVersao += $"{mesAno} - ";
            }

            // Principal
            this.LogInclusao(rubrica.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Principal: {this.TextoPastaPrincipal(rubrica)}");

            // Acumuladores
            if (PossuiModuloFolha() && rubrica.TemAcumuladores)
            {
                this.LogInclusao(rubrica.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Acumuladores: {this.TextoPastaAcumuladores(rubrica)}");
            }

            // Bases
            if (rubrica.TemBasesCalculo)
            {
                this.LogInclusao(rubrica.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Bases: {this.TextoPastaBases(rubrica)}");
            }

            // Filtro
            if (PossuiModuloFolha())
            {
                this.LogInclusao(rubrica.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Filtro: {this.TextoPastaFiltro(rubrica)}");
            }
        }

        /// <summary>
        /// When either side has history, each version is compared by its month key: versions only
        /// in the old item are logged as deleted, matching ones and the starting one as changes,
        /// and other new ones as inclusions.
        /// </summary>
        private void GeraLogAlteracao(Evento eventoDe, Evento eventoPara)
        {
            if (eventoDe.TemHistoricos() || eventoPara.TemHistoricos())
            {
                // Entries are looked up by month key in eventoPara.
                foreach (var historicoTemp in eventoDe.Historicos)
                {
                    if (!eventoPara.TemHistorico(historicoTemp.Key))
                    {
                        this.LogExclusao(historicoTemp.GetHashCode(), TipoProcessoLog.PastasRubricas, this.TextoExclusao(historicoTemp.Value, historicoTemp.Key));
                    }
                }

                foreach (var historico in eventoPara.Historicos)
                {
                    // The version at the item's starting month is compared with the old item's
                    // version in force then (its own values when it had no history).
                    if (historico.Key == eventoPara.InicioHistorico)
                    {
                        this.LogAlteracao(eventoDe.GetHistorico(historico.Key), historico.Value, historico.Key);
                        continue;
                    }

                    if (eventoDe.TemHistorico(historico.Key))
                    {
                        this.LogAlteracao(eventoDe.Historicos[historico.Key], eventoPara.Historicos[historico.Key], historico.Key);
                    }
                    else
                    {
                        this.LogInclusao(historico.Value, historico.Key);
                    }
                }

                // Returning here keeps the whole-item comparison below from also being logged.
                return;
            }

            this.LogAlteracao(eventoDe, eventoPara, MesAno.MinValue);
        }

        /// <summary>
        /// For each section, the old and new texts are compared, and a De/Para pair of entries is
        /// written only when they differ, so unchanged sections leave no log.
        /// </summary>
        private void LogAlteracao(Evento rubricaDe, Evento rubricaPara, MesAno mesAno)
        {
            string chaveVersao = $"({rubricaDe.Id}) ";

            if (mesAno != MesAno.MinValue)
            {
                chaveVersao += $"{mesAno} - ";
            }

            string textoDe;
            string textoPara;

            // Principal
            textoDe = this.TextoPastaPrincipal(rubricaDe);
            textoPara = this.TextoPastaPrincipal(rubricaPara);

            if (textoDe != textoPara)
            {
                this.AlteracaoDe(rubricaDe.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Principal: {textoDe}");
                this.AlteracaoPara(rubricaPara.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Principal: {textoPara}");
            }

            // Accumulators are compared only with the payroll module, and only when at least one
            // side has them, so removing every accumulator is still logged.
            if (PossuiModuloFolha())
            {
                // Acumuladores
                if (rubricaDe.TemAcumuladores || rubricaPara.TemAcumuladores)
                {
                    textoDe = this.TextoPastaAcumuladores(rubricaDe);
                    textoPara = this.TextoPastaAcumuladores(rubricaPara);

                    if (textoDe != textoPara)
                    {
                        this.AlteracaoDe(rubricaDe.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Acumuladores: {textoDe}");
                        this.AlteracaoPara(rubricaPara.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Acumuladores: {textoPara}");
                    }
                }
            }

            // Bases
            if (rubricaDe.TemBasesCalculo || rubricaPara.TemBasesCalculo)
            {
                textoDe = this.TextoPastaBases(rubricaDe);
                textoPara = this.TextoPastaBases(rubricaPara);

                if (textoDe != textoPara)
                {
                    this.AlteracaoDe(rubricaDe.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Bases: {textoDe}");
                    this.AlteracaoPara(rubricaPara.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Bases: {textoPara}");
                }
            }

            // Filtro
            textoDe = this.TextoPastaFiltro(rubricaDe);
            textoPara = this.TextoPastaFiltro(rubricaPara);

            if (PossuiModuloFolha() && textoDe != textoPara)
            {
                this.AlteracaoDe(rubricaDe.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Filtro: {textoDe}");
                this.AlteracaoPara(rubricaPara.GetHashCode(), TipoProcessoLog.PastasRubricas, $"{chaveVersao}Filtro: {textoPara}");
            }
        }

        /// <summary>
        /// Example: Id 7 with a month key gives "(7) &lt;historico.Inicio&gt; - " followed by code,
        /// description and "Exclusão Histórico". The month printed is the history's own Inicio,
        /// while mesAno only decides whether a month appears. A null history gives an empty string.
        /// </summary>
        private string TextoExclusao(HistoricoRubrica historico, MesAno mesAno)
        {
            if (historico != null)
            {
                string chaveVersao = $"({historico.Id}) ";

                if (mesAno != MesAno.MinValue)
                {
                    chaveVersao += $"{historico.Inicio} - ";
                }

                return $"{chaveVersao} {historico.Codigo} - {historico.Descricao} - Exclusão Histórico";
            }

            return string.Empty;
        }

        /// <summary>
        /// GetRegraDescricao runs even without the payroll module, so a rule lookup, and the
        /// reflective load behind it, can happen for every logged item.
        /// </summary>
        private string TextoPastaPrincipal(Evento evento)
        {
            if (evento != null)
            {
                var regraDescricao = GetRegraDescricao(evento);

                if (PossuiModuloFolha())
                {
                    return $"{evento.Codigo} - {evento.Descricao} - Tipo: {evento.Tipo.GetDescricao()} - " +
                           $"Regra: {this.FormataNomeRegra(regraDescricao)} - {this.FormataValorPercentual(regraDescricao, evento.ValorParaCalculo)} - {this.FormataValoresAdicionalMedia(evento)} - Inativo: {(evento.Inativo ? "S" : "N")}";
                }
                else
                {
                    return $"{evento.Codigo} - {evento.Descricao} - Tipo: {evento.Tipo.GetDescricao()} - Inativo: {(evento.Inativo ? "S" : "N")}";
                }
            }

            return string.Empty;
        }

        private string TextoPastaAcumuladores(Evento evento)
        {
            if (evento != null)
            {
                return $"{evento.Codigo} - {evento.Descricao} - {this.FormataGrupoAcumuladores(evento)}";
            }

            return string.Empty;
        }

        private string TextoPastaBases(Evento evento)
        {
            if (evento != null)
            {
                return $"{evento.Codigo} - {evento.Descricao} - {this.FormataBases(evento)}";
            }

            return string.Empty;
        }

        private string TextoPastaFiltro(Evento evento)
        {
            if (evento != null)
            {
                return $"{evento.Codigo} - {evento.Descricao} - Vínculos: {this.FormataCodigosVinculos(evento)} - Desc.: {(evento.DesconsideraVinculo ? "Sim" : "Não")} - " +
                       $"Situações: {this.FormataDescricaoSituacoes(evento)} - Desc.: {(evento.DesconsideraSituacao ? "Sim" : "Não")} - " +
                       $"Folhas: {this.FormataDescricaoFolhas(evento)} - Desc.: {(evento.DesconsideraTipoFolha ? "Sim" : "Não")} - " +
                       $"Salários: {this.FormataDescricaoSalarios(evento)} - Desc.: {(evento.DesconsideraTipoSalario ? "Sim" : "Não")} - " +
                       $"CBOs: {this.FormataDescricaoCBOs(evento)} - Desc.: {(evento.DesconsideraCBO ? "Sim" : "Não")}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Formats the calculation value with two decimals, labelled by the rule's value type; any
        /// other value type, or no rule, yields an empty string.
        /// </summary>
        private string FormataValorPercentual(RegraDescricao regraDescricao, decimal valorParaCalculo)
        {
            if (regraDescricao != null)
            {
                switch (regraDescricao.TipoValorCalculado)
                {
                    case TipoValorRegra.Valor: return $"Valor: {StringHelper.FormatDecimalToString(valorParaCalculo, 2)}";
                    case TipoValorRegra.Percentual: return $"Perc.: {StringHelper.FormatDecimalToString(valorParaCalculo, 2)}";
                }
            }

            return string.Empty;
        }

        private string FormataNomeRegra(RegraDescricao regraDescricao)
        {
            if (regraDescricao == null)
            {
                return string.Empty;
            }

            return regraDescricao.Nome;
        }

        /// <summary>
        /// A media event takes precedence over adicionais; a media Id that no longer resolves
        /// prints 0. Adicional Ids of 0 and Ids that don't resolve are skipped. Example: Ids [3, 0,
        /// 5] resolving to codes 10 and 12 build "10, 12, ", which is trimmed to "Adic.: 10, 12".
        /// </summary>
        private string FormataValoresAdicionalMedia(Evento evento)
        {
            if (evento != null)
            {
                if (evento.IdMediaEvento != 0)
                {
                    var mediaEvento = this.MediaEvtoBiz.Le(evento.IdMediaEvento, false);
                    return $"Média: {(mediaEvento != null ? mediaEvento.Codigo : 0)}";
                }
                else if (evento.IdsAdicionais.Length > 0)
                {
                    string texto = string.Empty;

                    foreach (var idAdicional in evento.IdsAdicionais)
                    {
                        if (idAdicional != 0)
                        {
                            var adicional = AdicionalBiz.Le(idAdicional);
                            texto += adicional != null ? $"{adicional.Codigo}, " : string.Empty;
                        }
                    }

                    if (texto.Length > 2)
                    {
                        texto = texto.Substring(0, texto.Length - 2);
                    }

                    // Non-empty Ids that all fail to resolve give "Adic.: (Nenhum)", while an
                    // empty Id array falls through to "Adic./Média: (Nenhum)".
                    return $"Adic.: {(texto != string.Empty ? texto : "(Nenhum)")}";
                }
            }

            return "Adic./Média: (Nenhum)";
        }

        private string FormataGrupoAcumuladores(Evento evento)
        {
            if (evento != null)
            {
                string texto = string.Empty;

                if (evento.GetAcumuladores().Length > 0)
                {
                    foreach (var grupo in evento.GetAcumuladores())
                    {
                        // Soma is shown as "+" and any other operation as "-"; the trailing ", "
                        // is cut off after the loop.
                        texto += $"{grupo.Tipo.GetDescricao()} ({(grupo.Operacao == TipoOperacao.Soma ? "+" : "-")}), ";
                    }

                    if (texto.Length > 2)
                    {
                        texto = texto.Substring(0, texto.Length - 2);
                    }

                    return $"Acumulador(es): {texto}";
                }
            }

            return "(Nenhum)";
        }

        private string FormataBases(Evento evento)
        {
            if (evento != null)
            {
                string texto = string.Empty;

                // With the payroll module, calculation bases are listed; without it, base
                // situations are listed instead.
                if (this.PossuiModuloFolha())
                {
                    if (evento.GetBasesCalculo().Length > 0)
                    {
                        foreach (var baseCalculo in evento.GetBasesCalculo())
                        {
                            // A base pointing at another item is shown by that item's code, read
                            // through EventoBiz, or "-" when it no longer exists.
                            if (baseCalculo.TipoBaseEvento == TipoBaseEvento.Rubrica)
                            {
                                var evt = EventoBiz.Le(baseCalculo.IdEvento);
                                texto += $"Rubrica {(evt != null ? evt.Codigo.ToString() : "-")} - {baseCalculo.TipoValorEvento.GetDescricao()} ({(baseCalculo.TipoOperacao == TipoOperacao.Soma ? "+" : "-")}), ";
                            }
                            else
                            {
                                texto += $"{baseCalculo.TipoBaseEvento.GetDescricao()} ({(baseCalculo.TipoOperacao == TipoOperacao.Soma ? "+" : "-")}), ";
                            }
                        }

                        if (texto.Length > 2)
                        {
                            texto = texto.Substring(0, texto.Length - 2);
                        }

                        // With the payroll module but no bases, control falls through to
                        // "(Nenhum)".
                        return $"Base(s): {texto}";
                    }
                }
                else
                {
                    var nomesSituacoes = new List<string>();

                    foreach (var situacaoBase in evento.GetSituacoesBase())
                    {
                        // A base situation no longer found is shown as "-", like a missing item.
                        nomesSituacoes.Add($"Situação: {this.SituacaoBiz.Le(situacaoBase.IdSituacao)?.Tipo.GetDescricao() ?? "-"} ({(situacaoBase.Operacao == TipoOperacao.Soma ? "+" : "-")})");
                    }

                    // An item with no base situations yields an empty string here rather than
                    // "(Nenhum)".
                    return string.Join(", ", nomesSituacoes);
                }
            }

            return "(Nenhum)";
        }

        private string FormataCodigosVinculos(Evento evento)
        {
            if (evento != null && evento.GetVinculos().Length > 0)
            {
                string texto = string.Empty;

                foreach (var idVinculo in evento.GetVinculos())
                {
                    // Vinculos that no longer resolve are skipped, so when none resolves the
                    // result is an empty string.
                    var vinculo = this.VinculoBiz.Le(idVinculo);
                    texto += vinculo != null ? $"{vinculo.Codigo}, " : string.Empty;
                }

                if (texto.Length > 2)
                {
                    texto = texto.Substring(0, texto.Length - 2);
                }

                return texto;
            }

            return "(Nenhum)";
        }

        private string FormataDescricaoSituacoes(Evento evento)
        {
            if (evento != null)
            {
                if (evento.GetSituacoes().Length > 0)
                {
                    string texto = string.Empty;

                    // Each situation type is written by its description and joined with ", "; the
                    // last separator is removed below.
                    foreach (var tipoSituacao in evento.GetSituacoes())
                    {
                        texto += $"{tipoSituacao.GetDescricao()}, ";
                    }

                    if (texto.Length > 2)
                    {
                        texto = texto.Substring(0, texto.Length - 2);
                    }

                    return texto;
                }
            }

            return "(Nenhum)";
        }

        private string FormataDescricaoFolhas(Evento evento)
        {
            if (evento != null)
            {
                if (evento.GetTiposFolhas().Length > 0)
                {
                    string texto = string.Empty;

                    foreach (var tipoFolha in evento.GetTiposFolhas())
                    {
                        texto += $"{tipoFolha.GetDescricao()}, ";
                    }

                    if (texto.Length > 2)
                    {
                        texto = texto.Substring(0, texto.Length - 2);
                    }

                    return texto;
                }
            }

            return "(Nenhum)";
        }

        private string FormataDescricaoSalarios(Evento evento)
        {
            if (evento != null)
            {
                if (evento.GetTiposSalarios().Length > 0)
                {
                    string texto = string.Empty;

                    foreach (var tipoSalario in evento.GetTiposSalarios())
                    {
                        texto += $"{tipoSalario.GetDescricao()}, ";
                    }

                    if (texto.Length > 2)
                    {
                        texto = texto.Substring(0, texto.Length - 2);
                    }

                    return texto;
                }
            }

            return "(Nenhum)";
        }

        /// <summary>
        /// No CBOs, or a null item, gives "(Nenhum)"; otherwise each CBO's description is joined
        /// with ", ".
        /// </summary>
        private string FormataDescricaoCBOs(Evento evento)
        {
            if (evento == null || evento.GetCBOs().Length == 0)
            {
                return "(Nenhum)";
            }

            string texto = string.Empty;

            foreach (var cbo in evento.GetCBOs())
            {
                texto += $"{cbo.GetDescricao()}, ";
            }

            if (texto.Length > 2)
            {
                texto = texto.Substring(0, texto.Length - 2);
            }

            return texto;
        }

        /// <summary>
        /// Delegates to the string overload with the item's Regra, so the cached lookup below
        /// serves both.
        /// </summary>
        public RegraDescricao GetRegraDescricao(Evento evento)
        {
            return this.GetRegraDescricao(evento.Regra);
        }

        public string GetNomeRegra(Evento evento)
        {
            var regraDescricao = this.GetRegraDescricao(evento);

            if (regraDescricao != null)
            {
                return regraDescricao.Nome;
            }

            return string.Empty;
        }
        /// <summary>
        /// An empty rule returns null without caching. Otherwise the first lookup calls LeDescricao
        /// through reflection and stores the result. Any exception, including a missing method,
        /// stores null, so a failing rule is not retried for this editor's lifetime.
        /// </summary>
        public RegraDescricao GetRegraDescricao(string regra)
        {
            if (regra == string.Empty)
            {
                return null;
            }

            if (this.regrasDescricaoDictionary.ContainsKey(regra))
            {
                return this.regrasDescricaoDictionary[regra];
            }

            try
            {
                // MethodInfoRegra is evaluated before the argument this.regraBiz, so the getter
                // has created regraBiz by the time it is passed as the target.
                this.regrasDescricaoDictionary[regra] = (RegraDescricao)MethodInfoRegra.Invoke(this.regraBiz, new object[] { regra });
            }
            catch
            {
                this.regrasDescricaoDictionary[regra] = null;
            }

            return this.regrasDescricaoDictionary[regra];
        }

        #endregion
    }
}
