/*
 * Backs an editor for programmed payroll entries (EvtosProgramados records): it holds the grid's
 * list, lazily creates business objects, and caches employees, events, schedules, cost centers,
 * rule descriptions and per-branch settings. The payroll ("Folha") parts are reached only through
 * reflection, so every method that needs them treats null MethodInfo fields as "module
 * unavailable" and falls back to plain values. Display code calls SetValoresRubricaProgramada or
 * ConfiguracaoCampoValor to format the reference and calculated-value controls.
 * GetValoresRubricaProgramada applies the inverse conversion to the stored reference value.
 * Company open and close events reset the caches, so cached data always belongs to the current
 * company.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Biz;

using WK.Radar.Windows;

namespace DFEvProg
{
    /// <summary>
    /// Editor base tied by attribute to the EvtosProgramados record type; subclasses supply the
    /// concrete UI and reuse the caches and value conversions below.
    /// </summary>
    [RegistroType(typeof(EvtosProgramados))]
    public class RubricasProgramadasRegistroEditorBase : RadarRegistroEditor
    {		
        #region Campos

        /// <summary>
        /// Business objects are created on first access through the properties below, and only
        /// created ones are retargeted on company change and disposed.
        /// </summary>
        private EvtosProgramadosBiz evtosProgsBiz;
        private EventoBiz eventoBiz;
        private FilialBiz filialBiz;
        /// <summary>
        /// Typed as BaseBiz because the concrete type lives in the payroll assembly loaded by
        /// reflection; stays null when that module is absent or loading fails.
        /// </summary>
        private BaseBiz regraBiz;
        private BaseBiz filialFolhaBiz;
        private EscalaBiz escalaBiz;
        private FuncionarioBiz funcionarioBiz;
        private CentroCustoBiz centroCustoBiz;

        /// <summary>
        /// Lookup caches, null until first use and set back to null when a company closes so the
        /// next lookup reloads from the new company.
        /// </summary>
        private Dictionary<uint, FuncionarioSimplificado> cacheFuncs;
        private Dictionary<uint, Funcionario> cacheFuncsCompleto;
        private Dictionary<ushort, EventoSistema> cacheEventos;
        private Dictionary<ushort, Escala> cacheEscalas;
        private Dictionary<ushort, CentroCusto> cacheCentrosCustos;
        /// <summary>
        /// Two-level caches keyed by employee id, then by start date, so the same employee can hold
        /// different values for different periods.
        /// </summary>
        private Dictionary<uint, Dictionary<DateTime, decimal>> horasDiaFunc;
        private Dictionary<uint, Dictionary<DateTime, decimal>> diasAvoFeriasFunc;

        /// <summary>
        /// Reflected payroll methods; any may be null, and callers check them before invoking.
        /// </summary>
        private MethodInfo methodInfoRegra;
        private MethodInfo methodInfoFilialFolha;
        private MethodInfo methodInfoGetRegimeFerias;

        /// <summary>
        /// Per-branch payroll flags, filled all at once by CarregaPropriedadesFiliaisFolha;
        /// cleared, not nulled, when a company starts.
        /// </summary>
        private Dictionary<string, RegraDescricao> regrasDescricaoDictionary;
        private Dictionary<ushort, bool> filialConsiderarMesmaSemanaPerdaDSRDictionary;
        private Dictionary<ushort, bool> filialConsideraRefEmDiasDictionary;
        private Dictionary<ushort, bool> filialConsideraRefEmAvosDictionary;
        private Dictionary<ushort, bool> filialConsiderarRegimeParcialFeriasDictionary;

        #endregion Campos

        #region Propriedades

        /// <summary>
        /// Backing list for the grid; it is cleared in place by LimpaLista and never replaced, so
        /// bound controls keep watching the same instance.
        /// </summary>
        protected ArrayList list;
		public override object DataSource 
		{
			// Each read returns the result of GetSynchronizedList over the same backing list, so
			// items added through it land in the list that LimpaLista clears.
			get { return CollectionHelper.GetSynchronizedList(list); }
		}

        public EvtosProgramadosBiz EvtosProgramadosBiz
        {
            // Created with the current company on first access; later company switches update it
            // through OnInicializouEmpresa instead of recreating it.
            get { return evtosProgsBiz ?? (evtosProgsBiz = new EvtosProgramadosBiz(RadarInstance.EmpresaAtual)); }
        }

        public EventoBiz EventoBiz
        {
            get { return eventoBiz ?? (eventoBiz = new EventoBiz(RadarInstance.EmpresaAtual)); }
        }

        public FilialBiz FilialBiz
        {
            get { return filialBiz ?? (filialBiz = new FilialBiz(RadarInstance.EmpresaAtual)); }
        }

        public FuncionarioBiz FuncionarioBiz
        {
            get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        public CentroCustoBiz CentroCustoBiz
        {
            get { return centroCustoBiz ?? (centroCustoBiz = new CentroCustoBiz(RadarInstance.EmpresaAtual)); }
        }

        public EscalaBiz EscalaBiz
        {
            get { return escalaBiz ?? (escalaBiz = new EscalaBiz(RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// Chooses how Horas references are shown: true uses ToValorComoHoras, false uses ToHoras,
        /// in both SetValoresRubricaProgramada and ConfiguracaoCampoValor.
        /// </summary>
        public bool LancarHorasCentesimais { get; set; }

        #endregion Propriedades

        #region Construtores e Destrutores

        public RubricasProgramadasRegistroEditorBase()
            : base()
        {
            // In the designer nothing below runs, so the list, the event hooks and the flag
            // dictionaries stay null there.
            if (!DesignMode)
            {
                // Instacia os Array's irrestritos que conterão os itens da RubricaProgramada do registro atual.
                list = new ArrayList();

                // Captura os eventos que notificam sobre a inicialização e fechamento de empresas.
                RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
                // Subscribing ties this instance to the global RadarInstance events; Dispose
                // removes both handlers again.
                RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnFechouEmpresa);

                #region Folha de Pagamento

                // Folha de Pagamento
                try
                {
                    // Payroll objects exist only when that module is installed; otherwise the
                    // reflected fields stay null and rule descriptions and payroll flags are never
                    // read from it.
                    if (RadarInstalacao.ModuloEstaInstalado(Modulo.RadarFolha))
                    {
                        // The payroll assembly is loaded at run time by partial name, so this
                        // project has no compile-time dependency on its types.
                        Assembly assemblyFolha = ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Biz", "FP");

                        //RegraBiz
                        Type typeRegraBiz = assemblyFolha.GetType("WK.Radar.Folha.Biz.RegraBiz", true);
                        // The payroll business object is built with the current company, the same
                        // argument the lazy properties use.
                        regraBiz = Activator.CreateInstance(typeRegraBiz, new object[] { RadarInstance.EmpresaAtual }) as BaseBiz;
                        // Type.GetMethod returns null when no overload matches, so methodInfoRegra
                        // can be null even without an exception; GetRegraDescricao then always
                        // returns null.
                        methodInfoRegra = typeRegraBiz.GetMethod("LeDescricao", new Type[] { typeof(string) });

                        // FilialFolhaBiz
                        Type typeFilialFolhaBiz = assemblyFolha.GetType("WK.Radar.Folha.Biz.FilialFolhaBiz", true);
                        filialFolhaBiz = Activator.CreateInstance(typeFilialFolhaBiz, new object[] { RadarInstance.EmpresaAtual }) as BaseBiz;
                        // The Busca(bool) overload is the one later invoked with true to load all
                        // payroll branches.
                        methodInfoFilialFolha = typeFilialFolhaBiz.GetMethod("Busca", new Type[] { typeof(bool) });
                        // Used by GetDiasAvoFeriasFuncionario to prefer a vacation regime from
                        // payroll over the employee's schedule.
                        methodInfoGetRegimeFerias = typeFilialFolhaBiz.GetMethod("GetRegimeFerias", new Type[] { typeof(Funcionario), typeof(DateTime) });
                    }
                }
                catch (WKException)
                {
                }

                #endregion Folha de Pagamento

                // Created after the payroll block so they exist even when loading the module threw
                // a WKException and the catch swallowed it.
                regrasDescricaoDictionary = new Dictionary<string, RegraDescricao>();
                filialConsideraRefEmDiasDictionary = new Dictionary<ushort, bool>();
                filialConsideraRefEmAvosDictionary = new Dictionary<ushort, bool>();
                filialConsiderarMesmaSemanaPerdaDSRDictionary = new Dictionary<ushort, bool>();
                filialConsiderarRegimeParcialFeriasDictionary = new Dictionary<ushort, bool>();
            }
        }


        /// <summary>
        /// Handlers are removed first so no company event reaches this instance while its business
        /// objects are being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Remove os eventos que notificam sobre a inicialização e fechamento de empresas.
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
                // Every business field is checked for null because the lazy ones may never have
                // been created and the payroll ones may never have loaded.
                RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnFechouEmpresa);				

                // Se os business já foram instanciados, chama o método Dispose() dos mesmos.
                if (evtosProgsBiz != null)
                    evtosProgsBiz.Dispose();
                if (eventoBiz != null)
                    eventoBiz.Dispose();
                if (filialBiz != null)
                    filialBiz.Dispose();
                if (regraBiz != null)
                    regraBiz.Dispose();
                if (funcionarioBiz != null)
                    funcionarioBiz.Dispose();
                if (escalaBiz != null)
                    escalaBiz.Dispose();
                if (centroCustoBiz != null)
                    centroCustoBiz.Dispose();
                if (filialFolhaBiz != null)
                    filialFolhaBiz.Dispose();

                // Caches and the list are dropped so this instance no longer holds the loaded data
                // after disposal.
                list = null;
                cacheFuncs = null;
                cacheFuncsCompleto = null;
                cacheEventos = null;
                cacheEscalas = null;
                cacheCentrosCustos = null;
                horasDiaFunc = null;
                diasAvoFeriasFunc = null;
                regrasDescricaoDictionary = null;
                filialConsiderarMesmaSemanaPerdaDSRDictionary = null;
                filialConsideraRefEmDiasDictionary = null;
                filialConsideraRefEmAvosDictionary = null;
                filialConsiderarRegimeParcialFeriasDictionary = null;
            }
            // The base class disposes its own resources after this class has released its
            // references.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Responde ao evento de inicialização de empresa.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Branch flags depend on the company, so they are emptied when a company starts; the
            // next flag query reloads them from it.
            filialConsiderarMesmaSemanaPerdaDSRDictionary.Clear();
            filialConsideraRefEmDiasDictionary.Clear();
            filialConsideraRefEmAvosDictionary.Clear();
            filialConsiderarRegimeParcialFeriasDictionary.Clear();

            // Existing business objects are pointed at the new company; ones not yet created will
            // pick up EmpresaAtual when their property is first read.
            if (evtosProgsBiz != null) evtosProgsBiz.Empresa = e.Empresa;
            if (eventoBiz != null) eventoBiz.Empresa = e.Empresa;
            if (filialBiz != null) filialBiz.Empresa = e.Empresa;
            if (regraBiz != null) regraBiz.Empresa = e.Empresa;
            if (funcionarioBiz != null) funcionarioBiz.Empresa = e.Empresa;
            if (escalaBiz != null) escalaBiz.Empresa = e.Empresa;
            if (centroCustoBiz != null) centroCustoBiz.Empresa = e.Empresa;
            if (filialFolhaBiz != null) filialFolhaBiz.Empresa = e.Empresa;
        }

        /// <summary>
        /// Responde ao evento de fechamento de empresa.
        /// </summary>
        private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Grid rows and lookup caches of the closed company are discarded;
            // regrasDescricaoDictionary and the branch flag dictionaries are kept until the next
            // company starts.
            LimpaLista();
            cacheFuncs = null;
            cacheFuncsCompleto = null;
            cacheEscalas = null;
            cacheCentrosCustos = null;
            cacheEventos = null;
            horasDiaFunc = null;
            diasAvoFeriasFunc = null;
        }

        #endregion Construtores e Destrutores

        #region Métodos


        /// <summary>
		/// Limpa o array interno. Como a wkGrid trabalha com um ArrayList irrestrito, trocar o mesmo
		/// faria com que a wkGrid não capturasse os eventos corretos.
		/// Ao invés de trocar o Array propriamente dito chama-se o método Clear. 
		/// </summary>
		public void LimpaLista() 
		{
            // Clears through the same synchronized view that DataSource exposes.
            CollectionHelper.GetSynchronizedList(list).Clear();
		}


        #region Cache

        /// <summary>
		/// Busca o objeto Evento do sistema referente ao id passado por parâmetro.
		/// </summary>
		public EventoSistema LeEvento(ushort idEvento)
		{
			// The first call loads every event with an empty filter and indexes them by Id; later
			// calls only read the dictionary.
			if (cacheEventos == null)
			{
                cacheEventos = CollectionHelper.MontaDictionary(EventoBiz.Busca(new EventoFiltro()), delegate(EventoSistema x) { return x.Id; });
			}
			// An id absent from the loaded set yields null instead of throwing, and is not
			// requeried.
			if (!cacheEventos.ContainsKey(idEvento))
				return null;
			return cacheEventos[idEvento];
		}

        /// <summary>
		/// Busca o objeto Centro de Custos pelo Id passado por parâmetro.
		/// </summary>
		public CentroCusto LeCentroCustos(ushort idCentroCustos)
		{
			if (cacheCentrosCustos == null)
			{
                // All cost centers are loaded at once, keyed by their Id cast to ushort.
                cacheCentrosCustos = CollectionHelper.MontaDictionary(CentroCustoBiz.Busca(), delegate(CentroCusto x) { return (ushort) x.Id; });
			}
			if (!cacheCentrosCustos.ContainsKey(idCentroCustos))
				return null;
			return cacheCentrosCustos[idCentroCustos];
		}

        /// <summary>
		/// Busca o objeto Escala pelo Id passado por parâmetro.
		/// </summary>
		public Escala LeEscala(ushort idEscala)
		{
			if (cacheEscalas == null)
			{
                // All schedules are loaded at once; GetDiasAvoFeriasFuncionario relies on this for
                // each employee's schedule id.
                cacheEscalas = CollectionHelper.MontaDictionary(EscalaBiz.Busca(), delegate(Escala x) { return (ushort) x.Id; });
			}
			if (!cacheEscalas.ContainsKey(idEscala))
				return null;
			return cacheEscalas[idEscala];
		}

        /// <summary>
		/// Busca os dados de funcionário referente ao id passado por parâmetro.
		/// </summary>
		/// <param name="idFuncionario"></param>		
        public FuncionarioSimplificado LeFuncionario(uint idFuncionario)
        {
            // Unlike events, employees are loaded one at a time on demand and kept per id.
            if (cacheFuncs == null)
            {
                cacheFuncs = new Dictionary<uint, FuncionarioSimplificado>();
            }

            if (!cacheFuncs.ContainsKey(idFuncionario))
            {
                // Whatever LeSimplificado returns, null included, is stored, so the same id is not
                // fetched twice until the cache is reset.
                cacheFuncs[idFuncionario] = FuncionarioBiz.LeSimplificado(idFuncionario);
            }

            return cacheFuncs[idFuncionario];
        }


        /// <summary>
        /// Loads and caches the full employee record per id in a cache kept separate from the
        /// simplified one.
        /// </summary>
        public Funcionario LeFuncionarioCompleto(uint idFuncionario)
        {
            if (cacheFuncsCompleto == null)
            {
                cacheFuncsCompleto = new Dictionary<uint, Funcionario>();
            }

            if (!cacheFuncsCompleto.ContainsKey(idFuncionario))
            {
                cacheFuncsCompleto[idFuncionario] = FuncionarioBiz.Le(idFuncionario);
            }

            return cacheFuncsCompleto[idFuncionario];
        }

        #endregion Cache	


        #region Valores Regra

        /// <summary>
        /// Hours per day for the employee at the given start date, used to convert hour references
        /// to days and back.
        /// </summary>
        public decimal GetHorasDia(Funcionario funcionario, DateTime dataInicial)
        {
            if (horasDiaFunc == null)
            {
                horasDiaFunc = new Dictionary<uint, Dictionary<DateTime, decimal>>();
            }

            // The inner dictionary is created on first use for each employee, keyed by start date.
            if (!horasDiaFunc.ContainsKey((uint) funcionario.Id))
            {
                horasDiaFunc.Add((uint) funcionario.Id, new Dictionary<DateTime, decimal>());
            }

            if (!horasDiaFunc[(uint) funcionario.Id].ContainsKey(dataInicial))
            {
                // The branch's DSR setting is passed in so the stored hours follow the payroll
                // rule of the employee's branch.
                horasDiaFunc[(uint) funcionario.Id].Add(dataInicial, FuncionarioBiz.BuscaHorasDiaMensalista((uint) funcionario.Id, dataInicial, GetFilialConsiderarMesmaSemanaPerdaDSR(funcionario.IdFilial)));
            }

            return horasDiaFunc[(uint) funcionario.Id][dataInicial];
        }

        /// <summary>
        /// Prefers the payroll regime's DiasAvoFerias; falls back to the schedule in force at that
        /// date.
        /// </summary>
        private decimal GetDiasAvoFeriasFuncionario(Funcionario funcionario, DateTime dataInicial)
        {
            if (methodInfoGetRegimeFerias != null)
            {
                // The result is read by property name through reflection because the regime's type
                // is only known inside the payroll assembly.
                object regimeFerias = methodInfoGetRegimeFerias.Invoke(filialFolhaBiz, new object[] { funcionario, dataInicial });
                if (regimeFerias != null)
                    return (decimal)ReflectionHelper.GetPropertyValue(regimeFerias, "DiasAvoFerias");
            }

            Escala escala = LeEscala(funcionario.GetEscala(dataInicial));
            // A missing schedule gives 0, which callers show as an empty avos value instead of
            // dividing.
            if (escala == null)
                return 0;

            // The schedule's value depends on whether the branch uses the part-time vacation
            // regime.
            return escala.DiasAvoFerias(GetFilialConsiderarRegimeParcialFerias(funcionario));
        }

        /// <summary>
        /// Cached per employee and date, like GetHorasDia, so GetDiasAvoFeriasFuncionario runs once
        /// per pair.
        /// </summary>
        public decimal GetDiasAvoFerias(Funcionario funcionario, DateTime dataInicial)
        {
            if (diasAvoFeriasFunc == null)
            {
                diasAvoFeriasFunc = new Dictionary<uint, Dictionary<DateTime, decimal>>();
            }

            if (!diasAvoFeriasFunc.ContainsKey((uint) funcionario.Id))
            {
                diasAvoFeriasFunc.Add((uint) funcionario.Id, new Dictionary<DateTime, decimal>());
            }

            if (!diasAvoFeriasFunc[(uint) funcionario.Id].ContainsKey(dataInicial))
            {
                diasAvoFeriasFunc[(uint) funcionario.Id].Add(dataInicial, GetDiasAvoFeriasFuncionario(funcionario, dataInicial));
            }

            return diasAvoFeriasFunc[(uint) funcionario.Id][dataInicial];
        }

        public RegraDescricao GetRegraDescricao(string regra)
        {
            // Without the payroll method no rule can be described, and callers then show the
            // reference as a plain value.
            if (methodInfoRegra == null)
                return null;

            if (regra == string.Empty)
                return null;

            if (regrasDescricaoDictionary.ContainsKey(regra))
                return regrasDescricaoDictionary[regra];

            // Only non-null descriptions are cached, so an unknown rule is asked for again on each
            // call.
            RegraDescricao regraDescricao = (RegraDescricao)methodInfoRegra.Invoke(regraBiz, new object[] { regra });
            if (regraDescricao != null)
                regrasDescricaoDictionary.Add(regra, regraDescricao);
            return regraDescricao;
        }

        public bool GetFilialConsiderarRegimeParcialFerias(Funcionario funcionario)
        {
            // Interns, employees with no branch (id 0), and companies without the payroll module
            // always get false without loading anything.
            if (funcionario.EhEstagiario() || funcionario.IdFilial == 0 || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
                return false;

            if (filialConsiderarRegimeParcialFeriasDictionary.ContainsKey(funcionario.IdFilial))
                return filialConsiderarRegimeParcialFeriasDictionary[funcionario.IdFilial];

            // A miss loads the flags of every branch in one pass, so later queries for any branch
            // are dictionary hits.
            CarregaPropriedadesFiliaisFolha();
            return filialConsiderarRegimeParcialFeriasDictionary[funcionario.IdFilial];
        }

        public bool GetFilialConsideraRefEmDias(ushort idFilial)
        {
            // Branch 0 and companies without payroll always answer false.
            if (idFilial == 0 || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
                return false;

            if (filialConsideraRefEmDiasDictionary.ContainsKey(idFilial))
                return filialConsideraRefEmDiasDictionary[idFilial];

            CarregaPropriedadesFiliaisFolha();
            return filialConsideraRefEmDiasDictionary[idFilial];
        }

        public bool GetFilialConsideraRefEmAvos(ushort idFilial)
        {
            if (idFilial == 0 || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
                return false;

            if (filialConsideraRefEmAvosDictionary.ContainsKey(idFilial))
                return filialConsideraRefEmAvosDictionary[idFilial];

            CarregaPropriedadesFiliaisFolha();
            return filialConsideraRefEmAvosDictionary[idFilial];
        }

        /// <summary>
        /// Builds the DSR setting passed to BuscaHorasDiaMensalista; a plain InfoApuracaoSH means
        /// the default calculation.
        /// </summary>
        public InfoApuracaoSH GetFilialConsiderarMesmaSemanaPerdaDSR(ushort idFilial)
        {
            if (!RadarInstance.TemEmpresaAberta || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
                return new InfoApuracaoSH();

            // Because this returns early when the method is missing,
            // CarregaPropriedadesFiliaisFolha reaches its all-false branch only from the other
            // flag getters.
            if (methodInfoFilialFolha == null)
            {
                return new InfoApuracaoSH();
            }

            if (idFilial == 0)
            {
                return new InfoApuracaoSH(); ;
            }

            if (filialConsiderarMesmaSemanaPerdaDSRDictionary.ContainsKey(idFilial))
            {
                // A true flag maps to FaltaDaSemanaAnteriorDoDescansoMarcaDSR; false maps to the
                // default InfoApuracaoSH.
                return filialConsiderarMesmaSemanaPerdaDSRDictionary[idFilial] ? 
                    new InfoApuracaoSH(ParametrosApuracaoSH.FaltaDaSemanaAnteriorDoDescansoMarcaDSR) : new InfoApuracaoSH();
            }

            CarregaPropriedadesFiliaisFolha();

            return filialConsiderarMesmaSemanaPerdaDSRDictionary[idFilial] ? 
                new InfoApuracaoSH(ParametrosApuracaoSH.FaltaDaSemanaAnteriorDoDescansoMarcaDSR) : new InfoApuracaoSH();
        }

        private void CarregaPropriedadesFiliaisFolha()
        {
            // Without payroll every branch from FilialBiz gets false for all four flags, so the
            // getters find their key afterward.
            if (methodInfoFilialFolha == null)
            {
                Filial[] filiais = FilialBiz.Busca(true);
                Array.ForEach(filiais, filial => filialConsiderarMesmaSemanaPerdaDSRDictionary.Add((ushort) filial.Id, false));
                Array.ForEach(filiais, filial => filialConsideraRefEmDiasDictionary.Add((ushort) filial.Id, false));
                Array.ForEach(filiais, filial => filialConsideraRefEmAvosDictionary.Add((ushort) filial.Id, false));
                Array.ForEach(filiais, filial => filialConsiderarRegimeParcialFeriasDictionary.Add((ushort) filial.Id, false));
                return;
            }

            // Busca(true) on the payroll branch object returns an array of objects whose type is
            // unknown here.
            object[] resultado = (object[])methodInfoFilialFolha.Invoke(filialFolhaBiz, new object[] { true });
            if (resultado != null)
            {
                // dynamic resolves Id and InfoFP at run time, since the payroll types are not
                // referenced at compile time.
                foreach (dynamic filialFolha in resultado)
                {
                    dynamic idFilial = filialFolha.Id;
                    // Indexer assignment overwrites entries, so branches already present get the
                    // values of this load.
                    filialConsiderarMesmaSemanaPerdaDSRDictionary[idFilial] = filialFolha.InfoFP.ConsiderarMesmaSemanaPerdaDSR;
                    filialConsideraRefEmDiasDictionary[idFilial] = filialFolha.InfoFP.ConsiderarReferenciaEmDias;
                    filialConsideraRefEmAvosDictionary[idFilial] = filialFolha.InfoFP.ConsiderarReferenciaEmAvos;
                    filialConsiderarRegimeParcialFeriasDictionary[idFilial] = filialFolha.InfoFP.ConsiderarRegimeParcialFerias;
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns the value typed in the control back into the stored reference by multiplying, the
        /// inverse of the division SetValoresRubricaProgramada does for display.
        /// </summary>
        public void GetValoresRubricaProgramada(EventoSistema eventoSistema, EvtoProgramado evtoProgramado, Funcionario funcionario, DateTime dataInicial)
        {
            Evento evento = eventoSistema as Evento;
            // Events that are not Evento, or rules with no description, leave the reference
            // untouched.
            if (evento == null)
                return;

            RegraDescricao regraDescricao = GetRegraDescricao(evento.Regra);
            if (regraDescricao == null)
                return;

            // Only one conversion applies, chosen by the reference type as in
            // SetValoresRubricaProgramada.
            if (regraDescricao.TipoValorReferencia != TipoValorRegra.Dias && regraDescricao.ConverterReferenciaEmDias && GetFilialConsideraRefEmDias(funcionario.IdFilial))
                evtoProgramado.ValorReferencia *= GetHorasDia(funcionario, dataInicial);

            // Example: 2 shown as avos with 2.5 days per avo becomes a stored reference of 2 × 2.5
            // = 5.
            if (regraDescricao.TipoValorReferencia == TipoValorRegra.Dias && regraDescricao.ConverterReferenciaEmAvos && GetFilialConsideraRefEmAvos(funcionario.IdFilial))
                evtoProgramado.ValorReferencia *= GetDiasAvoFerias(funcionario, dataInicial);
        }

        /// <summary>
        /// Convenience overload that reads the reference and calculated value from the programmed
        /// entry.
        /// </summary>
        public void SetValoresRubricaProgramada(ushort idEvento, ValorRegraControl referenciaTextBox, ValorRegraControl valorCalculadoTextBox, EvtoProgramado evtoProgramado, Funcionario funcionario, DateTime dataInicial)
        {
            SetValoresRubricaProgramada(idEvento, referenciaTextBox, valorCalculadoTextBox, evtoProgramado.ValorReferencia, evtoProgramado.ValorCalculo, funcionario, dataInicial);
        }

        /// <summary>
        /// Formats both controls for the event's rule, converting the stored reference into days or
        /// avos when the rule and the employee's branch ask for it.
        /// </summary>
        public void SetValoresRubricaProgramada(ushort idEvento, ValorRegraControl referenciaTextBox, ValorRegraControl valorCalculadoTextBox, decimal valorReferencia, decimal valorCalculo, Funcionario funcionario, DateTime dataInicial)
        {
            Evento evento = LeEvento(idEvento) as Evento;
            if (evento == null)
            {
                // An unknown event clears both controls to zero and skips any rule lookup.
                referenciaTextBox.ToValor(0);
                valorCalculadoTextBox.ToValor(0);
                return;
            }

            RegraDescricao regraDescricao = GetRegraDescricao(evento.Regra);
            if (regraDescricao != null)
            {                
                // Dias references are shown as avos only when both the rule and the branch enable
                // it; otherwise they stay in days.
                if (regraDescricao.TipoValorReferencia == TipoValorRegra.Dias)
                {
                    // Verifica se controle deve converter os dias em avos de férias
                    bool converterEmAvos = false;
                    if (regraDescricao.ConverterReferenciaEmAvos && GetFilialConsideraRefEmAvos(funcionario.IdFilial))
                        converterEmAvos = true;

                    if (converterEmAvos)
                    {
                        decimal diasAvoFerias = GetDiasAvoFerias(funcionario, dataInicial);

                        if (diasAvoFerias != 0)
                            referenciaTextBox.ToAvos(valorReferencia / diasAvoFerias);
                        else
                            referenciaTextBox.ToAvos();                        
                    }
                    else
                    {
                        referenciaTextBox.ToDias(valorReferencia);                        
                    }
                }
                else
                {
                    // Verifica se controle deve converter as horas em dias
                    bool converterEmDias = false;
                    // The days conversion is checked before the type branches below, so any
                    // non-Dias reference type can be shown as days when the rule and branch enable
                    // it.
                    if (regraDescricao.ConverterReferenciaEmDias && GetFilialConsideraRefEmDias(funcionario.IdFilial))
                        converterEmDias = true;

                    if (converterEmDias)
                    {
                        decimal horasDiaFolha = GetHorasDia(funcionario, dataInicial);
                        
                        // Example: a stored 16 with 8 hours per day shows 16 / 8 = 2 days; zero
                        // hours per day shows an empty days value.
                        if (horasDiaFolha != decimal.Zero)
                            referenciaTextBox.ToDias(valorReferencia / horasDiaFolha);
                        else
                            referenciaTextBox.ToDias();                        
                    }
                    else if (regraDescricao.TipoValorReferencia == TipoValorRegra.Horas)
                    {
                        if (LancarHorasCentesimais)
                        {
                            referenciaTextBox.ToValorComoHoras(valorReferencia);
                        }
                        else
                        {
                            referenciaTextBox.ToHoras(valorReferencia);
                        }
                    }
                    else if (regraDescricao.TipoValorReferencia == TipoValorRegra.Percentual)
                    {
                        referenciaTextBox.ToPercentual(valorReferencia);
                    }
                    else
                    {
                        referenciaTextBox.ToValor(valorReferencia);                        
                    }
                }
            }
            else
            {
                // With no rule description the reference is shown as a plain value.
                referenciaTextBox.ToValor(valorReferencia);
            }

            // The calculated value is always formatted with ToValor here, whatever the rule's
            // calculated type; ConfiguracaoCampoValor formats it by type instead.
            valorCalculadoTextBox.ToValor(valorCalculo);
        }

        /// <summary>
        /// Reformats both controls around their current Valor for the event's rule, enabling or
        /// disabling them; with no rule description the controls are left as they are.
        /// </summary>
        public void ConfiguracaoCampoValor(Evento evento, ValorRegraControl referenciaTextBox, ValorRegraControl valorCalculadoTextBox, Funcionario funcionario, DateTime dataInicial)
        {
            RegraDescricao regraDescricao = GetRegraDescricao(evento.Regra);
            if (regraDescricao == null)
                return;

            #region Configura Referência

            // Enabled first, so only the "no reference" case at the end disables it.
            referenciaTextBox.Enabled = true;

            if (regraDescricao.TipoValorReferencia == TipoValorRegra.Percentual)
            {
                referenciaTextBox.ToPercentual(referenciaTextBox.Valor);
            }
            else if (regraDescricao.TipoValorReferencia == TipoValorRegra.Dias)
            {
                // Verifica se controle deve converter os dias em avos de férias
                bool converterEmAvos = false;
                // Compared with SetValoresRubricaProgramada, this also requires a branch and a
                // real start date; DateTime.MinValue means no date, which keeps the value in days.
                if (funcionario.IdFilial != 0 && regraDescricao.ConverterReferenciaEmAvos && GetFilialConsideraRefEmAvos(funcionario.IdFilial) && dataInicial != DateTime.MinValue)
                    converterEmAvos = true;

                if (converterEmAvos)
                {
                    decimal diasAvoFerias = GetDiasAvoFerias(funcionario, dataInicial);

                    if (diasAvoFerias != 0)
                        referenciaTextBox.ToAvos(referenciaTextBox.Valor / diasAvoFerias);
                    else
                        referenciaTextBox.ToAvos();
                }
                else
                {
                    referenciaTextBox.ToDias(referenciaTextBox.Valor);
                }
            }
            else if (regraDescricao.TipoValorReferencia == TipoValorRegra.Horas ||
                     regraDescricao.TipoValorReferencia == TipoValorRegra.Quantidade)
            {
                // Verifica se controle deve converter as horas em dias
                bool converterEmDias = false;
                // Same branch and date guards as the avos case above.
                if (funcionario.IdFilial != 0 && regraDescricao.ConverterReferenciaEmDias && GetFilialConsideraRefEmDias(funcionario.IdFilial) && dataInicial != DateTime.MinValue)
                        converterEmDias = true;

                if (converterEmDias)
                {
                    decimal horasDiaFolha = GetHorasDia(funcionario, dataInicial);
                    
                    if (horasDiaFolha != decimal.Zero)
                        referenciaTextBox.ToDias(referenciaTextBox.Valor / horasDiaFolha);
                    else
                        referenciaTextBox.ToDias();                    
                }
                else if (regraDescricao.TipoValorReferencia == TipoValorRegra.Horas)
                {
                    if (LancarHorasCentesimais)
                    {
                        referenciaTextBox.ToValorComoHoras(referenciaTextBox.Valor);
                    }
                    else
                    {
                        referenciaTextBox.ToHoras(referenciaTextBox.Valor);
                    }
                }
                else
                {
                    referenciaTextBox.ToValor(referenciaTextBox.Valor);
                }
            }
            else
            {
                // Rules with any other reference type take no reference, so the control is blanked
                // and locked.
                referenciaTextBox.ToNenhum();
                referenciaTextBox.Enabled = false;
            }

            #endregion Configura Referência

            #region Configura ValorCalculo

            valorCalculadoTextBox.Enabled = true;
            // The calculated value follows TipoValorCalculado directly, with no day or avos
            // conversion.
            switch (regraDescricao.TipoValorCalculado)
            {
                case TipoValorRegra.Dias:
                    valorCalculadoTextBox.ToDias(valorCalculadoTextBox.Valor);
                    break;

                case TipoValorRegra.Horas:
                    valorCalculadoTextBox.ToHoras(valorCalculadoTextBox.Valor);
                    break;

                case TipoValorRegra.Quantidade:
                    valorCalculadoTextBox.ToValor(valorCalculadoTextBox.Valor);
                    break;

                case TipoValorRegra.Percentual:
                    valorCalculadoTextBox.ToPercentual(valorCalculadoTextBox.Valor);
                    break;

                // Any other calculated type disables the control, as done for the reference.
                default:
                    valorCalculadoTextBox.ToNenhum();
                    valorCalculadoTextBox.Enabled = false;
                    break;
            }
            #endregion Configura ValorCalculo
        }

        #endregion Valores Regra

        /// <summary>
        /// True in insert mode or when no employee is given (id 0), so those cases are never
        /// filtered; otherwise the employee must be in the record's list.
        /// </summary>
        public bool RubricaProgramadaContemFuncionario(EvtosProgramados evtoProgramado, uint idFuncionario)
        {
            return EmInclusao || idFuncionario == 0 || evtoProgramado.GetFuncionarios().Contains(idFuncionario);
        }

        /// <summary>
        /// Same rule for events: insert mode or id 0 passes; otherwise the event must be in the
        /// record's event list.
        /// </summary>
        public bool RubricaProgramadaContemRubrica(EvtosProgramados evtoProgramado, ushort idEvento)
        {
            return EmInclusao || idEvento == 0 || evtoProgramado.GetEventos().Contains(idEvento);
        }
    }
}
