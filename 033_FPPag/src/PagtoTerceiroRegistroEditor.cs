/*
 * Record editor behind the third-party payment grid. It lazily builds one business object per
 * entity for the current company, and keeps per-id caches of branches, third parties, documents
 * and departments. All of these are rebound or cleared when the company is reinitialised. The grid
 * list is filled by MostraPagamentos and kept in step by the save and delete events, which persist
 * through PagtoTerceiroBiz and then replace or remove the matching entries. Validation helpers
 * query payments of one third party within a calendar month to check date order and existing
 * deductions. The helpers also derive the IRRF base.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPPag
{
    /// <summary>
    /// Event subscriptions made in the constructor are undone in Dispose, which also disposes
    /// whichever business objects were actually created.
    /// </summary>
    internal sealed class PagtoTerceiroRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Each business object starts null and is created on first use by its property, bound to
        /// RadarInstance.EmpresaAtual at that moment.
        /// </summary>
        private PagtoTerceiroBiz pagtoTerceiroBiz;
        private FilialFolhaBiz filialBiz;
        private TerceiroBiz terceiroBiz;
        private DocumentoBiz documentoBiz;
        private DepartamentoBiz departamentoBiz;
        private IRRFBiz irrfBiz;
        private INSSBiz inssBiz;
        /// <summary>
        /// Caches keyed by id; each is created on first lookup and emptied by OnInicializouEmpresa
        /// so ids from another company are not reused.
        /// </summary>
        private System.Collections.Generic.Dictionary<ushort, WK.Radar.Objetos.Filial> cacheFiliais;
        private System.Collections.Generic.Dictionary<ushort, TerceiroBase> cacheTerceiros;
        private System.Collections.Generic.Dictionary<ushort, WK.Radar.Objetos.Documento> cacheDocumentos;
        private System.Collections.Generic.Dictionary<ushort, WK.Radar.Objetos.Departamento> cacheDepartamento;

        /// <summary>
        /// Backing list for the grid; it is always reached through
        /// CollectionHelper.GetSynchronizedList, both when read and when changed.
        /// </summary>
        private ArrayList list = new ArrayList();
        /// <summary>
        /// Last range given to MostraPagamentos, kept so ReloadGridPagamentos can repeat it; both
        /// stay MinValue until the first call.
        /// </summary>
        private DateTime ultimaDataInicial = DateTime.MinValue;
        private DateTime ultimaDataFinal = DateTime.MinValue;

        private WK.Radar.Objetos.PropriedadesGoverno propGoverno;
        internal WK.Radar.Objetos.PropriedadesGoverno PropGoverno
        {
            // Read once on first access and then kept for the editor's lifetime; a company change
            // does not refresh it.
            get { return propGoverno ?? (propGoverno = PropriedadesGovernoBiz.Le()); }
        }

        internal PagtoTerceiroBiz PagtoTerceiroBiz
        {
            get
            {
                return pagtoTerceiroBiz ?? (pagtoTerceiroBiz = new PagtoTerceiroBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal FilialFolhaBiz FilialBiz
        {
            get
            {
                return filialBiz ?? (filialBiz = new FilialFolhaBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal TerceiroBiz TerceiroBiz
        {
            get
            {
                return terceiroBiz ?? (terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal DocumentoBiz DocumentoBiz
        {
            get
            {
                return documentoBiz ?? (documentoBiz = new DocumentoBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal DepartamentoBiz DepartamentoBiz
        {
            get
            {
                return departamentoBiz ?? (departamentoBiz = new DepartamentoBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal IRRFBiz IRRFBiz
        {
            get
            {
                return irrfBiz ?? (irrfBiz = new IRRFBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal INSSBiz INSSBiz
        {
            get
            {
                return inssBiz ?? (inssBiz = new INSSBiz(RadarInstance.EmpresaAtual));
            }
        }

        public void SetDataSource(ArrayList lista)
        {
            // Copies the items into the existing list instead of replacing it, so the synchronized
            // wrapper returned by DataSource stays the one in use.
            ArrayList arrLista = CollectionHelper.GetSynchronizedList(this.list);
            arrLista.Clear();
            arrLista.AddRange(lista.ToArray());
        }

        public WK.Radar.Objetos.Filial LeFilial(ushort id)
        {
            if (cacheFiliais == null)
            { cacheFiliais = new System.Collections.Generic.Dictionary<ushort, WK.Radar.Objetos.Filial>(); }

            // A missing id triggers one read; a null result is not cached, so a later call for the
            // same id reads again.
            if (!cacheFiliais.ContainsKey(id))
            {
                var filial = FilialBiz.Le(id);
                if (filial != null)
                { cacheFiliais.Add((ushort)filial.Id, filial); }
            }

            if (!cacheFiliais.ContainsKey(id))
            { return null; }


            return cacheFiliais[id];
        }

        public TerceiroBase LeTerceiro(ushort id)
        {
            return this.LeTerceiro(id, false);
        }
        public TerceiroBase LeTerceiro(ushort id, bool forcaLeitura)
        {
            // A forced read goes straight to the business object and neither reads nor updates the
            // cache.
            if (forcaLeitura)
            {
                return TerceiroBiz.Le(id);
            }

            if (cacheTerceiros == null)
            { cacheTerceiros = new System.Collections.Generic.Dictionary<ushort, TerceiroBase>(); }

            if (!cacheTerceiros.ContainsKey(id))
            {
                var terceiro = TerceiroBiz.Le(id);
                if (terceiro != null)
                { cacheTerceiros.Add((ushort)terceiro.Id, terceiro); }
            }

            if (!cacheTerceiros.ContainsKey(id))
            { return null; }


            return cacheTerceiros[id];
        }

        public WK.Radar.Objetos.Documento LeDocumento(ushort id)
        {
            if (cacheDocumentos == null)
            { cacheDocumentos = new System.Collections.Generic.Dictionary<ushort, WK.Radar.Objetos.Documento>(); }

            if (!cacheDocumentos.ContainsKey(id))
            {
                var doc = DocumentoBiz.Le(id);
                if (doc != null)
                { cacheDocumentos.Add(doc.Id, doc); }
            }

            if (!cacheDocumentos.ContainsKey(id))
            { return null; }


            return cacheDocumentos[id];
        }

        public WK.Radar.Objetos.Departamento LeDepartamento(ushort id)
        {
            if (cacheDepartamento == null)
            { cacheDepartamento = new System.Collections.Generic.Dictionary<ushort, WK.Radar.Objetos.Departamento>(); }

            if (!cacheDepartamento.ContainsKey(id))
            {
                var doc = DepartamentoBiz.Le(id);
                if (doc != null)
                { cacheDepartamento.Add((ushort)doc.Id, doc); }
            }

            if (!cacheDepartamento.ContainsKey(id))
            { return null; }


            return cacheDepartamento[id];
        }



        public PagtoTerceiroRegistroEditor()
        {
            // Subscriptions are skipped in the designer, where no company instance is expected.
            if (!base.DesignMode)
            {
                RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
                base.GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
                base.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
                base.ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
                base.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing with new delegate instances works because delegates with the same
                // target and method compare equal.
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
                base.GravaRegistros -= new RegistroEventHandler(OnGravaRegistros);
                base.RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
                base.ExcluiRegistros -= new RegistroEventHandler(OnExcluiRegistros);
                base.RegistrosExcluidos -= new RegistroEventHandler(OnRegistrosExcluidos);
                departamentoBiz?.Dispose();
                documentoBiz?.Dispose();
                filialBiz?.Dispose();
                inssBiz?.Dispose();
                irrfBiz?.Dispose();
                pagtoTerceiroBiz?.Dispose();
                terceiroBiz?.Dispose();
                this.cacheDepartamento = null;
                this.cacheDocumentos = null;
                this.cacheFiliais = null;
                this.cacheTerceiros = null;
                this.list = null;
            }

            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Only business objects already created are rebound; the rest will pick up
            // EmpresaAtual when their property first builds them.
            if (pagtoTerceiroBiz != null)
            { pagtoTerceiroBiz.Empresa = e.Empresa; }
            if (this.filialBiz != null)
            { filialBiz.Empresa = e.Empresa; }
            if (this.terceiroBiz != null)
            { terceiroBiz.Empresa = e.Empresa; }
            if (this.documentoBiz != null)
            { documentoBiz.Empresa = e.Empresa; }
            if (this.departamentoBiz != null)
            { departamentoBiz.Empresa = e.Empresa; }
            if (this.irrfBiz != null)
            { irrfBiz.Empresa = e.Empresa; }
            if (this.inssBiz != null)
            { inssBiz.Empresa = e.Empresa; }

            // Cached entities belong to the previous company, so every cache is emptied but kept
            // allocated.
            if (cacheFiliais != null)
            { this.cacheFiliais.Clear(); }

            if (cacheTerceiros != null)
            { this.cacheTerceiros.Clear(); }

            if (cacheDocumentos != null)
            { this.cacheDocumentos.Clear(); }

            if (cacheDepartamento != null)
            { this.cacheDepartamento.Clear(); }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        /// <summary>
        /// Saves every edited record in order, then replaces the event's collection with
        /// initial/saved pairs. Later RegistrosGravados handlers therefore see the objects returned
        /// by Grava. A payment whose month falls outside the LUT validity throws. That stops the
        /// loop, so the remaining records are not saved and the collection is not replaced.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            WK.Windows.Forms.RegistroCollection registrosModificados = new RegistroCollection();

            object[] registrosEditados = e.Registros.GetEditados();
            object[] registrosIniciais = e.Registros.GetIniciais();

            for (int i = 0; i < registrosEditados.Length; i++)
            {
                PagtoTerceiro pag = (PagtoTerceiro)registrosEditados[i];

                if(!RadarInstance.EmpresaAtual.VerificaLimiteLUT(new MesAno(pag.DataPagamento)))
                { throw new WKConsistenciaException("Período do pagamento está fora do período de vigência do LUT."); }

                // Grava takes the record by reference, so pag may come back as a different object;
                // the pair built next uses that returned object.
                this.PagtoTerceiroBiz.Grava(ref pag);

                registrosModificados.Add(new WK.Windows.Forms.Registro(registrosIniciais[i], pag));
            }

            e.Registros.Clear();
            e.Registros.AddRange(registrosModificados);
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            object[] registrosIniciais = e.Registros.GetIniciais();

            // Deletion uses the id of the initial version of each record.
            foreach (PagtoTerceiro pag in registrosIniciais)
            {
                this.PagtoTerceiroBiz.Exclui(pag.Id);
            }
        }

        /// <summary>
        /// First refuses the whole deletion if any selected payment is locked, then asks for
        /// confirmation. base.Exclui runs only on Yes, because of the short-circuit in the return.
        /// </summary>
        public override bool Exclui()
        {

            PeriodoMovimentacaoBloqueio bloqueio = this.PagtoTerceiroBiz.LePeriodoMovimentacaoBloqueio();
            // Every selected record is checked against the lock date; a payment issued on or
            // before the last day of the locked month cannot be deleted.
            if (Selecionados.Exists(r => (r.Editado as PagtoTerceiro).DataEmissao <= bloqueio.BloquearAte.DataFinal))
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Não é permitido excluir pagamentos com data de emissão menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", bloqueio.BloquearAte.ToString()), "Radar Folha", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            var result = System.Windows.Forms.MessageBox.Show("Tem certeza que deseja excluir este pagamento de terceiro?", "Radar Folha", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            return
                result.Equals(System.Windows.Forms.DialogResult.Yes) &&
                base.Exclui();
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            // Entries are located with IndexOf on the initial object, so removal works only when
            // that object matches an item held in the list; unmatched records are ignored.
            ArrayList arrLista = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro item in e.Registros)
            {
                PagtoTerceiro inicial = (PagtoTerceiro)item.Inicial;

                int indice = arrLista.IndexOf(inicial);

                if (indice != -1)
                {
                    arrLista.RemoveAt(indice);
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList arrLista = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro item in e.Registros)
            {
                // An initial Id of 0 marks a new record, which is appended; otherwise the old
                // entry is swapped for the saved one in place, keeping its grid position.
                if (((PagtoTerceiro)item.Inicial).Id == 0)//Inclusão
                {
                    arrLista.Add(item.Editado);
                }
                else
                {
                    int indice = arrLista.IndexOf(item.Inicial);
                    if (indice != -1)
                    {
                        arrLista[indice] = item.Editado;
                    }
                }
            }
        }

        internal string[] GetNomesDependentesContribuinteIndividual(ushort idCI)
        {
            // A third party that is not a ContribuinteIndividual, or is not found, yields null
            // rather than an empty array.
            var contrib = TerceiroBiz.Le(idCI) as ContribuinteIndividual;

            if (contrib == null)
                return null;

            return Array.ConvertAll(contrib.GetDependentes(), dependente => dependente.Nome);
        }

        /// <summary>
        /// Retorna o último pagamento lançado no mês da data de referência, até essa data
        /// Desconsidera o id passado como parâmetro
        /// </summary>
        internal PagtoTerceiro BuscaUltimoPagtoGravadoNoMesIRRF(ushort[] idsTerceiro, uint idPagtoAtual, DateTime referencia)
        {
            PagtoTerceiroFiltro filtro = new PagtoTerceiroFiltro();
            filtro.IdsTerceiros.AddRange(idsTerceiro);
            // The search spans from the first day of the reference month up to the reference date
            // itself. For example, a reference on the 15th covers days 1 to 15 of that month, for
            // all the given third-party ids.
            filtro.DataPagtoInicial = new DateTime(referencia.Year, referencia.Month, 1);
            filtro.DataPagtoFinal = referencia;
            PagtoTerceiro[] pagamentos = PagtoTerceiroBiz.Busca(filtro);

            if ((pagamentos == null) || (pagamentos.Length == 0))
            { return null; }


            // After an ascending sort by payment date, the scan runs from the end and returns the
            // latest payment whose id differs from the current one. If only the current payment
            // was found, the result is null.
            Array.Sort(pagamentos, new PagtoTerceiroDataPagtoComparer());
            for (int i = pagamentos.Length - 1; i >= 0; i--)
            {
                if (pagamentos[i].Id != idPagtoAtual)
                { return pagamentos[i]; }
            }
            return null;
        }


        internal bool ExisteDeducaoPensaoAlimenticiaNaCompetencia(ushort idTerceiro, uint idPagtoAtual, DateTime dataPagamento)
        {
            return this.ExisteDeducaoNaCompetencia(idTerceiro, idPagtoAtual, dataPagamento, 'P');
        }

        /// <summary>
        /// tipoValorBuscar selects the value checked: 'P' for alimony, 'D' for dependents; any
        /// other character never matches and the result is false.
        /// </summary>
        private bool ExisteDeducaoNaCompetencia(ushort idTerceiro, uint idPagtoAtual, DateTime dataPagamento, char tipoValorBuscar)
        {
            bool retorno = false;

            //caso não tenha terceiro (id = 0) não precisa fazer as validações.
            //caso a data passada esteja errada também não precisa fazer as validações.
            if ((idTerceiro == 0) || (dataPagamento == DateTime.MinValue))
            { return retorno; }

            PagtoTerceiroFiltro filtro = new PagtoTerceiroFiltro();
            // MesAno spans the whole calendar month of dataPagamento, so payments after that date
            // in the same month are searched as well.
            MesAno compentetenciaPagamentoAtual = new MesAno(dataPagamento);
            filtro.IdTerceiro = idTerceiro;
            filtro.DataPagtoInicial = compentetenciaPagamentoAtual.DataInicial;
            filtro.DataPagtoFinal = compentetenciaPagamentoAtual.DataFinal;
            PagtoTerceiro[] pagamentos = PagtoTerceiroBiz.Busca(filtro);

            if (pagamentos.IsNullOrEmpty()) //se é null, então é a primeira vez que o terceiro está durante o processamento
            { return retorno; }

            //percorre os resultados da busca para verificar a quantidade de dependentes na competencia escolhida
            foreach (PagtoTerceiro obj in pagamentos)
            {
                PagtoTerceiroContribIndiv pagtoContribIndiv = obj as PagtoTerceiroContribIndiv;

                // Only contribuinte-individual payments count, and the payment being edited is
                // excluded so its own deduction does not trigger a match.
                if ((pagtoContribIndiv != null) && (idPagtoAtual != pagtoContribIndiv.Id))
                {
                    if (
                        ((tipoValorBuscar == 'P') && (pagtoContribIndiv.PensaoAlimenticia > 0))
                        ||
                        ((tipoValorBuscar == 'D') && (pagtoContribIndiv.Dependentes > 0))
                       )
                    {
                        retorno = true;
                        break;
                    }

                }
            }
            return retorno;

        }

        /// <summary>
        /// Returns true when no payment of this third party exists in the same month, or when
        /// dataPagamento is not earlier than the latest one found. The out value receives that
        /// latest date, or MinValue when nothing was compared. For example, payments on the 5th and
        /// 20th with a new date on the 10th give the 20th and false.
        /// </summary>
        internal bool ValidaDataPagamento(ushort idTerceiro, DateTime dataPagamento, out DateTime dataPagtoUltimoPagto)
        {
            dataPagtoUltimoPagto = DateTime.MinValue;
            //caso não tenha terceiro (id = 0) não precisa fazer as validações.
            //caso a data passada esteja errada também não precisa fazer as validações.
            if ((idTerceiro == 0) || (dataPagamento == DateTime.MinValue))
            {
                return true;
            }

            PagtoTerceiroFiltro filtro = new PagtoTerceiroFiltro();
            MesAno compentetenciaPagamentoAtual = new MesAno(dataPagamento);
            filtro.IdTerceiro = idTerceiro;
            filtro.DataPagtoInicial = compentetenciaPagamentoAtual.DataInicial;
            filtro.DataPagtoFinal = compentetenciaPagamentoAtual.DataFinal;
            PagtoTerceiro[] pagamentos = PagtoTerceiroBiz.Busca(filtro);

            if ((pagamentos == null) || (pagamentos.Length == 0))     //se é null, então é a primeira vez que o terceiro está durante o processamento
            {
                return true;
            }


            Array.Sort(pagamentos, new PagtoTerceiroDataPagtoComparer());
            dataPagtoUltimoPagto = pagamentos[pagamentos.Length - 1].DataPagamento;


            return dataPagamento >= dataPagtoUltimoPagto;
        }


        /// <summary>
        /// Same rule as ValidaDataPagamento, but the month search, sort and comparison all use the
        /// emission date.
        /// </summary>
        internal bool ValidaDataEmissao(ushort idTerceiro, DateTime dataEmissao, out DateTime dataEmissaoUltimoPagto)
        {
            dataEmissaoUltimoPagto = DateTime.MinValue;
            //caso não tenha terceiro (id = 0) não precisa fazer as validações.
            //caso a data passada esteja errada também não precisa fazer as validações.
            if ((idTerceiro == 0) || (dataEmissao == DateTime.MinValue))
            {
                return true;
            }

            PagtoTerceiroFiltro filtro = new PagtoTerceiroFiltro();
            MesAno compentetenciaPagamentoAtual = new MesAno(dataEmissao);
            filtro.IdTerceiro = idTerceiro;
            filtro.DataEmissaoInicial = compentetenciaPagamentoAtual.DataInicial;
            filtro.DataEmissaoFinal = compentetenciaPagamentoAtual.DataFinal;
            PagtoTerceiro[] pagamentos = PagtoTerceiroBiz.Busca(filtro);

            if ((pagamentos == null) || (pagamentos.Length == 0))     //se é null, então é a primeira vez que o terceiro está durante o processamento
            {
                return true;
            }


            Array.Sort(pagamentos, new PagtoTerceiroDataEmissaoComparer());
            dataEmissaoUltimoPagto = pagamentos[pagamentos.Length - 1].DataEmissao;


            return dataEmissao >= dataEmissaoUltimoPagto;
        }


        internal void ReloadGridPagamentos()
        {
            // Before any call to MostraPagamentos both dates are MinValue, so the reload searches
            // that empty range.
            this.MostraPagamentos(this.ultimaDataInicial, this.ultimaDataFinal);
        }
        internal void MostraPagamentos(DateTime dataInicial, DateTime dataFinal)
        {
            this.ultimaDataInicial = dataInicial;
            this.ultimaDataFinal = dataFinal;

            PagtoTerceiroFiltro filtro = new PagtoTerceiroFiltro();
            filtro.DataEmissaoInicial = dataInicial;
            filtro.DataEmissaoFinal = dataFinal;
            // Only payments of the company's active branches with emission dates in the range are
            // loaded.
            filtro.IdsFiliais.AddRange(RadarInstance.EmpresaAtual.FiliaisAtivas);

            PagtoTerceiro[] pagamentos = this.PagtoTerceiroBiz.Busca(filtro);
            if (!pagamentos.IsNullOrEmpty())
            { Array.Sort(pagamentos); }

            ArrayList arrLista = CollectionHelper.GetSynchronizedList(list);

            // The list is cleared even when the search returns nothing, so the grid never keeps
            // results from an earlier range.
            arrLista.Clear();

            if (!pagamentos.IsNullOrEmpty())
            { arrLista.AddRange(pagamentos); }
        }

        /// <summary>
        /// Retorna o valor do INSS do pagamento anterior imediato, caso o valor da base de IRRF do pagamento anterior seja ZERO.
        /// E caso o terceiro do pagamento seja Contrib. Individual e ele esteja cadastrado como Autopropriet
        /// </summary>
        internal decimal GetValorINSSAnteriorConsiderar(ushort idTerceiro, uint idPagtoContribIndiv, DateTime dataPagamento)
        {
            // Requires a contribuinte individual of any type other than Autonomo. Reading bypasses
            // the cache to get current data. All third-party ids that share this person's
            // registration are gathered. The last other payment of the month up to dataPagamento
            // is then taken. Its INSS value is returned only when its IRRF base was zero; every
            // other case returns 0.
            if (idTerceiro == 0)
            { return 0; }
            ContribuinteIndividual ci = this.LeTerceiro(idTerceiro, true) as ContribuinteIndividual;
            if (ci != null && ci.TipoContribuinteIndividual != TipoContribuinteIndividual.Autonomo)
            {
                ushort[] idTerceiros = this.TerceiroBiz.BuscaTerceirosPelaInscricao(ci);
                PagtoTerceiroContribIndiv pagtoAnterior = this.BuscaUltimoPagtoGravadoNoMesIRRF(idTerceiros, idPagtoContribIndiv, dataPagamento) as PagtoTerceiroContribIndiv;

                if (pagtoAnterior != null && pagtoAnterior.IRRFBase.Vlr == 0)
                { return pagtoAnterior.INSSValor.Vlr; }
            }
            return 0;
        }

        /// <summary>
        ///    Vlr no campo BaseIRRF = Soma dos campos de rendimentos: 
        ///       "Remuneres, Sindica, PLR, Lucro, Cooperat, Transporte, Port exceç, Pagtos anteriores, RRA"
        ///         - Soma dos campos de deduções (Dependent, Pensão alim, INSS)
        ///    Caso o terceiro seja Contrib. Individual, esteja cadastrado como Autopropriet
        ///    e o pagto anterior tenha sido feito no mesmo mês do selecionado, retornar o IRRF do anterior
        /// </summary>
        internal decimal GetValorIRRFBase(PagtoTerceiroContribIndiv pagtoContribIndiv)
        {
            // Taxable income plus the earlier IRRF base, minus dependents, alimony, this payment's
            // INSS and the carried-over INSS. For example, 3000 + 0 - (189.59 + 0 + 330 + 0) gives
            // 2480.41. When the deductions exceed the income, the result is clamped to 0.
            decimal valorINSSAnterior = this.GetValorINSSAnteriorConsiderar(pagtoContribIndiv.IdTerceiro, pagtoContribIndiv.Id, pagtoContribIndiv.DataPagamento);
            return Math.Max(pagtoContribIndiv.RendimentosTributaveis.Vlr + pagtoContribIndiv.IRRFBaseAnterior.Vlr //Soma dos campos de rendimentos: "Remuneres, Sindica, PLR, Lucro, Cooperat, Transporte, Port exceç, Pagtos anteriores, RRA";
                            - (pagtoContribIndiv.Dependentes + pagtoContribIndiv.PensaoAlimenticia + pagtoContribIndiv.INSSValor.Vlr + valorINSSAnterior) //Soma dos campos de deduções (Dependent, Pensão alim, INSS,
                            , 0); //não permite valores negativos
        }


    }
}
