/*
 * Keeps the list of CAT records that the editor grid shows, and saves and deletes them through
 * business objects bound to the current company. The list is filled by MostraCATSFuncionario,
 * MostraCATsData or SetDataSourceFiltrado and is always reached through its synchronized wrapper.
 * When a company is initialized, the business objects already created are rebound, the list and
 * the employee cache are emptied, and the lock period is reloaded. The save and delete handlers
 * persist each record and rebuild the record pairs; the "Gravados" and "Excluidos" handlers then
 * apply those pairs to the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Helpers;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace DFCAT
{
    [RegistroType(typeof(CAT))]
    public sealed class CATRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Each call hands out the synchronized wrapper over list, so the grid and the editor's own
        /// methods share one backing store.
        /// </summary>
        public override object DataSource
        {
            get
            {
                return CollectionHelper.GetSynchronizedList(this.list);
            }
        }

        #region Métodos privados
        /// <summary>
        /// Cache of simplified employees keyed by id, filled through LeFuncionarioSimplificado and
        /// emptied on company initialization so one company's employees are not served for another.
        /// </summary>
        private Dictionary<uint, FuncionarioSimplificado> dictFuncionarios = new Dictionary<uint, FuncionarioSimplificado>();
        #endregion

        #region Construtor

        public CATRegistroEditor()
        {
            // These handlers are attached here and removed in Dispose, so the static instance
            // does not keep this editor alive after Dispose.
            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
            RadarInstance.FechouEmpresa += new EmpresaEventHandler(this.OnFechouEmpresa);

            // The Grava and Exclui handlers persist the records and replace e.Registros with the
            // resulting pairs; the Gravados and Excluidos handlers use those pairs to update the
            // displayed list.
            this.GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
            this.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
            this.ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
            this.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
        }

        /// <summary>
        /// Only business objects already created need rebinding; one not yet created takes
        /// RadarInstance.EmpresaAtual the first time its property is read.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (centroCustoBiz != null)
            {
                centroCustoBiz.Empresa = e.Empresa;
            }
            if (municipioBiz != null)
            {
                municipioBiz.Empresa = e.Empresa;
            }
            if (afastamentoBiz != null)
            {
                afastamentoBiz.Empresa = e.Empresa;
            }
            if (catBiz != null)
            {
                catBiz.Empresa = e.Empresa;
            }
            if (funcionarioBiz != null)
            {
                funcionarioBiz.Empresa = e.Empresa;
            }
            if (historicoBiz != null)
            {
                historicoBiz.Empresa = e.Empresa;
            }
            if (filialBiz != null)
            {
                filialBiz.Empresa = e.Empresa;
            }
            if (registroeSocialBiz != null)
            {
                registroeSocialBiz.Empresa = e.Empresa;
            }

            CollectionHelper.GetSynchronizedList(this.list).Clear();
            this.dictFuncionarios.Clear();

            // FilialBiz is read through its property, so it is created here if needed; the MesAno
            // properties below read periodoMovBloqueio, so they depend on this having run.
            this.periodoMovBloqueio = this.FilialBiz.LePeriodoMovimentacaoBloqueio();
        }

        /// <summary>
        /// Removing with a new delegate works because delegate equality compares target and method;
        /// null-conditional calls skip business objects that were never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(this.OnInicializouEmpresa);
                RadarInstance.FechouEmpresa -= new EmpresaEventHandler(this.OnFechouEmpresa);

                this.afastamentoBiz?.Dispose();
                this.catBiz?.Dispose();
                this.centroCustoBiz?.Dispose();
                this.municipioBiz?.Dispose();
                this.filialBiz?.Dispose();
                this.funcionarioBiz?.Dispose();
                this.historicoBiz?.Dispose();
                this.registroeSocialBiz?.Dispose();

                this.dictFuncionarios = null;
            }

            base.Dispose(disposing);
        }

        private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
        }
        #endregion

        #region Propriedades internas

        CentroCustoBiz centroCustoBiz;
        /// <summary>
        /// Every business-object property follows the same lazy pattern: created on first read with
        /// the company current at that moment.
        /// </summary>
        internal CentroCustoBiz CentroCustoBiz
        {
            get
            {
                return this.centroCustoBiz ?? (this.centroCustoBiz = new CentroCustoBiz(RadarInstance.EmpresaAtual));
            }
        }

        AfastamentoBiz afastamentoBiz;
        internal AfastamentoBiz AfastamentoBiz
        {
            get
            {
                return this.afastamentoBiz ?? (this.afastamentoBiz = new AfastamentoBiz(RadarInstance.EmpresaAtual));
            }
        }

        CATBiz catBiz;
        internal CATBiz CATBiz
        {
            get
            {
                return this.catBiz ?? (this.catBiz = new CATBiz(RadarInstance.EmpresaAtual));
            }
        }

        MunicipioBiz municipioBiz;
        internal MunicipioBiz MunicipioBiz
        {
            get
            {
                return this.municipioBiz ?? (this.municipioBiz = new MunicipioBiz(RadarInstance.EmpresaAtual));
            }
        }

        FuncionarioBiz funcionarioBiz;
        internal FuncionarioBiz FuncionarioBiz
        {
            get
            {
                return this.funcionarioBiz ?? (this.funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual));
            }
        }

        HistoricoBiz historicoBiz;
        internal HistoricoBiz HistoricoBiz
        {
            get
            {
                return this.historicoBiz ?? (this.historicoBiz = new HistoricoBiz(RadarInstance.EmpresaAtual));
            }
        }

        FilialBiz filialBiz;
        internal FilialBiz FilialBiz
        {
            get
            {
                return this.filialBiz ?? (this.filialBiz = new FilialBiz(RadarInstance.EmpresaAtual));
            }
        }

        RegistroeSocialBiz registroeSocialBiz;
        internal RegistroeSocialBiz RegistroeSocialBiz
        {
            get
            {
                return this.registroeSocialBiz ?? (this.registroeSocialBiz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual));
            }
        }

        /// <summary>
        /// Lock and visualization window of the current company, set only in OnInicializouEmpresa.
        /// </summary>
        PeriodoMovimentacaoBloqueio periodoMovBloqueio;
        internal MesAno InicioVisualizacao
        {
            get { return this.periodoMovBloqueio.InicioVisualizacao; }
        }
        internal MesAno TerminoVisualizacao
        {
            get { return this.periodoMovBloqueio.TerminoVisualizacao; }
        }
        internal MesAno InicioMovimentacao
        {
            get { return this.periodoMovBloqueio.InicioMovimentacao; }
        }
        internal MesAno TerminoMovimentacao
        {
            get { return this.periodoMovBloqueio.TerminoMovimentacao; }
        }
        internal MesAno BloquearAte
        {
            get { return this.periodoMovBloqueio.BloquearAte; }
        }
        #endregion

        #region Métodos

        private ArrayList list = new ArrayList();
        /// <summary>
        /// The caller's items are copied into list, so later changes to lista itself do not alter
        /// what the grid shows.
        /// </summary>
        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            ArrayList temp = CollectionHelper.GetSynchronizedList(this.list);
            temp.Clear();
            temp.AddRange(lista.ToArray());
        }

        /// <summary>
        /// Results are kept in dictFuncionarios, so repeated reads of one id within a company use
        /// the cache.
        /// </summary>
        public FuncionarioSimplificado LeFuncionarioSimplificado(uint idFunc)
        {
            return RepositoryHelper.ReadFromCache(idFunc, this.FuncionarioBiz.LeSimplificado, this.dictFuncionarios);
        }

        /// <summary>
        /// Searches the employee's CATs from the first day of InicioVisualizacao to the last day of
        /// TerminoVisualizacao, sorts them by CAT's own ordering and replaces the list contents.
        /// </summary>
        public void MostraCATSFuncionario(FuncionarioSimplificado funcionario)
        {
            CATFiltro filtro = new CATFiltro();
            filtro.IdFuncionario = funcionario.Id;
            filtro.DataInicial = this.InicioVisualizacao.DataInicial;
            filtro.DataFinal = this.TerminoVisualizacao.DataFinal;
            CAT[] cats = this.CATBiz.Busca(filtro);
            Array.Sort<CAT>(cats);

            var listaCATs = CollectionHelper.GetSynchronizedList(this.list);
            listaCATs.Clear();
            listaCATs.AddRange(cats);
        }

        /// <summary>
        /// The list is cleared before the search here, so if Busca fails the grid is left empty
        /// rather than showing the old rows.
        /// </summary>
        public void MostraCATsData(DateTime inicial, DateTime final)
        {
            var listaCATs = CollectionHelper.GetSynchronizedList(this.list);
            listaCATs.Clear();
            CATFiltro filtro = new CATFiltro { DataInicial = inicial, DataFinal = final };
            var cats = this.CATBiz.Busca(filtro);
            Array.Sort<CAT>(cats);
            listaCATs.AddRange(cats);
        }
        #endregion

        #region Eventos da Interface

        /// <summary>
        /// Edited and initial records are parallel arrays: index i of each belongs to the same row.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();
            for (int i = 0; i < editados.Length; i++)
            {
                CAT cat = (CAT)editados[i];
                CAT catInicial = (CAT)iniciais[i];

                // Grava takes cat by ref, so the instance stored in the new pair is whatever Grava
                // leaves there.
                this.CATBiz.Grava(ref cat);

                // Pairing the untouched initial record with the saved one lets OnRegistrosGravados
                // locate the old row by its initial value.
                registros.Add(new Registro(iniciais[i], cat));
            }
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        /// <summary>
        /// Rebuilds the pairs from what CATBiz.Exclui leaves in cat, so OnRegistrosExcluidos knows
        /// whether to drop or replace each row.
        /// </summary>
        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();
            for (int i = 0; i < editados.Length; i++)
            {
                CAT cat = (CAT)editados[i];
                CAT catInicial = (CAT)iniciais[i];

                // Exclui keeps a CAT that has eSocial records, marked Excluido; that one replaces
                // the row (shown as deleted). A null edited value removes the row of one deleted
                // outright.
                this.CATBiz.Exclui(ref cat);
                if (cat.Excluido)
                {
                    registros.Add(new Registro(cat, cat));
                }
                else
                {
                    registros.Add(new Registro(cat, null));
                }
            }
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        /// <summary>
        /// Only the first selected record is checked against the lock and the eSocial events.
        /// </summary>
        public override bool Exclui()
        {
            CAT cat = (CAT)this.Selecionados[0].Editado;
            // A CAT is refused when its accident falls on or before the last day of the
            // BloquearAte month; if BloquearAte is month M, any accident up to the end of M is
            // blocked.
            if (cat.DataHoraAcidente <= this.BloquearAte.DataFinal)
            {
                MessageBox.Show(string.Format("Não é permitido excluir CATs com data do acidente menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", this.BloquearAte), "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            string aviso = "Tem certeza que deseja excluir esta CAT?";
            // The eSocial lookup runs only for companies with that module and only adds a warning;
            // deletion is still allowed after confirmation.
            if (RadarInstance.EmpresaAtual.PossuiModulo(Modulo.eSocial))
            {
                // Only events flagged both Ativo and Efetivo trigger the extra warning line.
                if (this.RegistroeSocialBiz.GetDetalhesEventos(CAT.GetCodigoeSocial((uint)cat.Id), Funcionario.GetCodigoeSocial(cat.IdFuncionario), cat.Codigo).Any(x => x.Ativo && x.Efetivo))
                {
                    aviso = aviso.Insert(0, "Esta CAT possui eventos enviados para o eSocial.\n");
                }
            }

            // Any answer other than Yes, including closing the box, cancels; Yes is the default
            // button.
            if (MessageBox.Show(aviso, "Confirmação de exclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return false;
            }

            // Deletion itself is left to the base editor once the lock check and confirmation
            // pass.
            return base.Exclui();
        }

        /// <summary>
        /// Each pair's initial value is searched in the list; a row not found is ignored.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList temp = CollectionHelper.GetSynchronizedList(this.list);
            foreach (Registro registro in e.Registros)
            {
                CAT catInicial = (CAT)registro.Inicial;
                CAT catEditado = (CAT)registro.Editado;
                int idx = temp.IndexOf(catInicial);

                if (idx != -1)
                {
                    // A null edited value removes the row; otherwise the returned CAT replaces it
                    // in place, keeping its position.
                    if (catEditado == null)
                    {
                        temp.RemoveAt(idx);
                    }
                    else
                    {
                        temp[idx] = catEditado;
                    }
                }
            }
        }

        /// <summary>
        /// Applies saved pairs to the list: an initial Id of zero marks a new record, which is
        /// appended at the end.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList temp = CollectionHelper.GetSynchronizedList(this.list);
            foreach (Registro registro in e.Registros)
            {
                CAT catInicial = (CAT)registro.Inicial;
                CAT catEditado = (CAT)registro.Editado;
                if (catInicial.Id == 0)
                {
                    temp.Add(registro.Editado);
                }
                else
                {
                    // An existing record is replaced at its current position; if it is not in the
                    // list, for example because another search replaced the contents, nothing is
                    // added.
                    int idx = temp.IndexOf(registro.Inicial);
                    if (idx != -1)
                    {
                        temp[idx] = registro.Editado;
                    }
                }
            }
        }
        #endregion
    }
}
