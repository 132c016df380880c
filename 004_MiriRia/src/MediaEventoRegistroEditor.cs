/*
 * Edits MediaEvento records in a Radar grid editor and keeps an in-memory list of them as the
 * grid's data source. Business objects are built lazily for the current company and are switched
 * over when the company is initialized again, which also reloads the list. Saving happens in two
 * stages: OnGravaRegistros persists each edited record and swaps the saved object into the event's
 * registros, and OnRegistrosGravados then merges those pairs into the list and writes audit log
 * entries. Deletion follows the same order, removing from storage first and then from the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WK;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar.Objetos;
using WK.Radar.Biz;

namespace MiriRia
{
    [RegistroType(typeof(MediaEvento))]
    sealed class MediaEventoRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Each of these is created on first use by its property below and disposed in Dispose only
        /// if it was ever created.
        /// </summary>
        private MediaEventoBiz mediaEvtoBiz = null;
        private EventoBiz evtoBiz = null;
        private SituacaoBiz situacBiz = null;
        private CalculoBiz calculoBiz = null;

        /// <summary>
        /// Lazily builds the business object for RadarInstance.EmpresaAtual on first access, so
        /// later company switches reach it only through OnInicializouEmpresa.
        /// </summary>
        internal MediaEventoBiz MediaEvtoBiz
        {
            get { return mediaEvtoBiz ?? (mediaEvtoBiz = new MediaEventoBiz(RadarInstance.EmpresaAtual)); }
        }
        internal EventoBiz EventoBiz
        {
            get { return evtoBiz ?? (evtoBiz = new EventoBiz(RadarInstance.EmpresaAtual)); }
        }
        internal SituacaoBiz SituacaoBiz
        {
            get { return situacBiz ?? (situacBiz = new SituacaoBiz(RadarInstance.EmpresaAtual)); }
        }

        internal CalculoBiz CalculoBiz
        {
            get { return calculoBiz ?? (calculoBiz = new CalculoBiz(RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// True when RadarWinApp reports an argument "S"; it is passed to MediaEvtoBiz.Busca and so
        /// decides which records Atualiza loads.
        /// </summary>
        public bool TabelaEditar
        {
            get { return RadarWinApp.TemArgumento("S"); }
        }

        #region Construtor, destrutor...

        /// <summary>
        /// Backing store for DataSource; it is cleared and refilled in place rather than replaced,
        /// so the object handed out by DataSource stays the same.
        /// </summary>
        private ArrayList list = new ArrayList();

        /// <summary>
        /// Handlers are attached only at run time, so the designer never touches RadarInstance or
        /// the business layer.
        /// </summary>
        public MediaEventoRegistroEditor()
        {
            if (!DesignMode)
            {
                // Subscreve eventos...
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;
                ExcluiRegistros += OnExcluiRegistros;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        /// <summary>
        /// Detaches every handler that the constructor attached, so neither RadarInstance nor the
        /// base editor can call into a disposed instance, and then disposes whichever business
        /// objects were created.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if (disposing) // libera apenas recursos gerenciados
            {
                // 1) Desalocar eventos
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosExcluidos -= OnRegistrosExcluidos;

                // 2) Desalocar objetos gerenciados...
                calculoBiz?.Dispose();
                evtoBiz?.Dispose();
                mediaEvtoBiz?.Dispose();
                situacBiz?.Dispose();
                list = null;
            }

            // passa para os pais as solicitações...
            base.Dispose(disposing);
        }

        #endregion

        #region Eventos...

        /// <summary>
        /// Objects not yet created need no update here because their lazy getters will read
        /// EmpresaAtual when they are first used.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (mediaEvtoBiz != null) mediaEvtoBiz.Empresa = e.Empresa;
            if (evtoBiz != null) evtoBiz.Empresa = e.Empresa;
            if (situacBiz != null) situacBiz.Empresa = e.Empresa;
            if (calculoBiz != null) calculoBiz.Empresa = e.Empresa;

            // Reloads the list after the company change so the grid does not keep showing the
            // previous company's records.
            Atualiza();
        }

        public void Atualiza()
        {
            // Works on the synchronized wrapper of the shared field, which the local name hides,
            // so the clear and refill go through the same wrapper that DataSource hands out.
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            // The clear and the refill modify the existing list object, so any binding to
            // DataSource sees the new rows without being given a new reference.
            list.Clear();
            list.AddRange(MediaEvtoBiz.Busca(TabelaEditar));
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        /// <summary>
        /// First stage of a save, which persists each edited record and rebuilds e.Registros as
        /// (initial, saved) pairs for OnRegistrosGravados to merge into the list.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection list = new RegistroCollection();
            // The editados and iniciais arrays are matched by index, so entry i of both must
            // describe the same row.
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0 ; i < editados.Length ; i++)
            {
                MediaEvento objeto = (MediaEvento)editados[i];

                // Grava takes the record by ref and may hand back a different object, so the pair
                // below is built from the variable after the call.
                MediaEvtoBiz.Grava(ref objeto);
                
                // substituindo na coleção...
                list.Add(new Registro(iniciais[i], objeto));
            }

            // The original entries are replaced by the rebuilt pairs, so later handlers see the
            // saved objects as Editado.
            e.Registros.Clear();
            e.Registros.AddRange(list);
        }

        /// <summary>
        /// Deletes by Id in storage and logs the record's principal text, using the initial version
        /// of each record.
        /// </summary>
        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            foreach (MediaEvento media in e.Registros.GetIniciais())
            {
                MediaEvtoBiz.Exclui(media.Id);
                LogExclusao(media.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("({0}) Principal: {1}", media.Id, TextoAbaPrincipal(media)));
            }
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            // Removes deleted records from the shared list; a record that is not found, because
            // IndexOf returned -1, is skipped without error.
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                MediaEvento media = (MediaEvento)registro.Inicial;
                int indice = list.IndexOf(media);

                if (indice != -1)
                {
                    list.RemoveAt(indice);
                }
            }
        }

        /// <summary>
        /// Second stage of a save, which merges the pairs built in OnGravaRegistros into the shared
        /// list.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                MediaEvento mediaDe = (MediaEvento)registro.Inicial;
                MediaEvento mediaPara = (MediaEvento)registro.Editado;
                // A record whose initial Id is 0 has never been stored, so the saved object is
                // appended and an insertion is logged; any other Id is an update.
                bool ehNovo = (mediaDe.Id == 0);

                if (ehNovo)
                {
                    list.Add(registro.Editado);
                    GeraLogInclusao(mediaPara);
                }
                else
                {
                    // Updates replace the entry in place, keeping its position in the grid; if the
                    // initial object is no longer in the list, nothing is replaced and no change
                    // is logged.
                    int indice = list.IndexOf(registro.Inicial);

                    if (indice != -1)
                    {
                        list[indice] = registro.Editado;
                        GeraLogAlteracao(mediaDe, mediaPara);
                    }
                }
            }
        }

        #endregion

        #region Sobrecargas...

        /// <summary>
        /// MesAno.MinValue stands for no history month, so LogInclusao leaves the month out of the
        /// log prefix.
        /// </summary>
        private void GeraLogInclusao(MediaEvento media)
        {
            LogInclusao(media, MesAno.MinValue);
        }

        /// <summary>
        /// Compares the histories keyed by MesAno: keys present only in the old record are logged
        /// as removed, keys only in the new one as added, and keys in both as altered; without any
        /// history the two records are compared as a whole.
        /// </summary>
        private void GeraLogAlteracao(MediaEvento mediaDe, MediaEvento mediaPara)
        {
            if (mediaDe.TemHistoricos() || mediaPara.TemHistoricos())
            {
                foreach (KeyValuePair<MesAno, HistoricoMedia> historico in mediaDe.Historicos)
                {
                    if (mediaPara.TemHistorico(historico.Key))
                    {
                        // Nada a ser feito, pois é uma alteração em um histórico...
                    }
                    else
                    {
                        // Foi excluído um histórico...
                        LogExclusao(historico.GetHashCode(), TipoProcessoLog.NaoInformado, TextoExclusao(historico.Value, historico.Key));
                    }
                }

                // The entry whose key equals mediaPara.InicioHistorico is skipped as the main
                // history, even when its values changed.
                foreach (KeyValuePair<MesAno, HistoricoMedia> historico in mediaPara.Historicos)
                {

                    if (historico.Key == mediaPara.InicioHistorico)
                    {
                        // Nada a fazer, pois é o histórico principal...
                    }
                    else if (mediaDe.TemHistorico(historico.Key))
                        LogAlteracao(mediaDe.Historicos[historico.Key], mediaPara.Historicos[historico.Key], historico.Key);
                    else // Foi inserido um histórico novo...
                        LogInclusao(historico.Value, historico.Key);
                }
            }
            else
                LogAlteracao(mediaDe, mediaPara, MesAno.MinValue);
        }

        /// <summary>
        /// Writes two inclusion entries, one for the principal tab and one for the rubricas tab,
        /// both under the prefix "(Id) " with "month - " appended when a month is given.
        /// </summary>
        private void LogInclusao(MediaEvento media, MesAno mesAno)
        {
            string complemento = string.Format("({0}) ", media.Id);

            if (mesAno != MesAno.MinValue)
                complemento += string.Format("{0} - ", mesAno);

            LogInclusao(media.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("{0}Principal: {1}", complemento, TextoAbaPrincipal(media)));
            LogInclusao(media.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("{0}Rubricas: {1}", complemento, TextoAbaRubricas(media)));
        }

        /// <summary>
        /// Writes a before/after pair for a tab only when that tab's text differs, so if only the
        /// rubricas changed, two entries are written rather than four.
        /// </summary>
        private void LogAlteracao(MediaEvento mediaDe, MediaEvento mediaPara, MesAno mesAno)
        {
            string complemento = string.Format("({0}) ", mediaDe.Id);
            string deTemp;
            string paraTemp;

            if (mesAno != MesAno.MinValue)
                complemento += string.Format("{0} - ", mesAno);

            deTemp = TextoAbaPrincipal(mediaDe);
            paraTemp = TextoAbaPrincipal(mediaPara);

            if (deTemp != paraTemp)
            {
                AlteracaoDe(mediaDe.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("{0}Principal: {1}", complemento, deTemp));
                AlteracaoPara(mediaPara.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("{0}Principal: {1}", complemento, paraTemp));
            }

            deTemp = TextoAbaRubricas(mediaDe);
            paraTemp = TextoAbaRubricas(mediaPara);

            if (deTemp != paraTemp)
            {
                AlteracaoDe(mediaDe.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("{0}Rubricas: {1}", complemento, deTemp));
                AlteracaoPara(mediaPara.GetHashCode(), TipoProcessoLog.NaoInformado, string.Format("{0}Rubricas: {1}", complemento, paraTemp));
            }
        }

        /// <summary>
        /// Renders every field shown on the principal tab as one line, so any field change shows up
        /// in the string comparison in LogAlteracao; booleans become S/N and PercentualSalarioHora
        /// is formatted with 4 decimals.
        /// </summary>
        private string TextoAbaPrincipal(MediaEvento media)
        {
            if (media != null)
            {
                return string.Format(
                            "{0} - {1} - Tipo: {2} - Vlr: {3} - Per: {4} - Meses Per.: {5} - Meses Maior: {6} - Meses Méd.: {7} - Cons. mês calc.: {8} - Som. atual: {9} - Cons. prov.: {10} - Percentual Salario Hora: {11}",
                            media.Codigo,
                            media.Descricao,
                            EnumHelper.GetDescricao(media.TipoMedia),
                            EnumHelper.GetDescricao(media.TipoValorMedia),
                            EnumHelper.GetDescricao(media.TipoPeriodoMedias),
                            media.MesesPeriodo,
                            media.MesesMaiorValor,
                            media.MesesMedia,
                            media.ConsiderarMesCalculo ? "S" : "N",
                            media.ConsiderarSomenteMesGerouAvo ? "S" : "N",
                            media.CalcularNaProvisao ? "S" : "N",
                            media.PercentualSalarioHora.FormatDecimalToString((ushort)4)
                            );
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Renders the code, the description and the base event codes, and is used both for
        /// inclusion logs and for change detection.
        /// </summary>
        private string TextoAbaRubricas(MediaEvento media)
        {
            if (media != null)
            {
                return string.Format(
                            "{0} - {1} - Rúbricas: {2}",
                            media.Codigo,
                            media.Descricao,
                            FormataCodigoRubrica(media)
                            );
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Builds the text for a removed history entry, giving "(Id) " plus the start when a month
        /// is given, followed by the code and the description.
        /// </summary>
        private string TextoExclusao(HistoricoMedia historico, MesAno mesAno)
        {
            if (historico != null)
            {
                string complemento = string.Format("({0}) ", historico.Id);

                if (mesAno != MesAno.MinValue)
                    complemento += string.Format("{0} - ", historico.Inicio);

                return string.Format(
                        "{0} {1} - {2} - Exclusão Histórico",
                        complemento, 
                        historico.Codigo, 
                        historico.Descricao
                        );
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Lists the codes of the base events as "c1, c2, ", each followed by ", " including the
        /// last one; for example, base events 10 and 20 give "10, 20, ".
        /// </summary>
        private string FormataCodigoRubrica(MediaEvento media)
        {
            if (media != null)
            {
                if (media.GetEventosBase().Length > 0)
                {
                    string temp = string.Empty;

                    foreach (ushort codigo in media.GetEventosBase())
                    {
                        // A code that EventoBiz cannot read adds nothing, so if none of them
                        // resolve the result is an empty string rather than "(Nenhum)".
                        Evento evento = (Evento)EventoBiz.Le(codigo);

                        temp += evento != null ? string.Format("{0}, ", evento.Codigo) : string.Empty;
                    }

                    return temp;
                }
            }

            // Returned for a null media or one that has no base events.
            return "(Nenhum)";
        }

        #endregion
    }
}
