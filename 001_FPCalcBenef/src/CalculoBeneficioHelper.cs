using System;
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Windows.Forms;
using WK.Remoting;
using WK.Radar.Biz;
using WK.Radar.Windows;
using WK.Radar.Folha.Data;
using System.Collections;
using WK.Radar.Objetos;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace FPCalcBenef
{
    /// <summary>
    /// Base for the objects passed in RegistroEventArgs.Tag. Both save handlers cast Tag to this
    /// type to get the handler that receives progress events, so every save must carry one of these
    /// tags.
    /// </summary>
    internal class CalculoBeneficioTag
    {
        protected RemoteEventHandler remoteEventHandler;
        public CalculoBeneficioTag(RemoteEventHandler remoteEventHandler)
        {
            this.remoteEventHandler = remoteEventHandler;
        }
        public RemoteEventHandler RemoteEventHandler { get { return remoteEventHandler; } }
    }

    /// <summary>
    /// Tag for a calculation run over several companies. After the save, Resultados holds one
    /// result per company that was processed, including companies other than the current one.
    /// </summary>
    internal class CalculoBeneficioMultiEmpresaTag : CalculoBeneficioTag
    {
        private AbreEmpresaResult[] empresasSelecionadas;
        public AbreEmpresaResult[] EmpresasSelecionadas { get { return empresasSelecionadas; } }

        public ResultadoCalculoBeneficio[] Resultados { get; set; }

        public CalculoBeneficioMultiEmpresaTag(AbreEmpresaResult[] empresas, RemoteEventHandler remoteEventHandler = null)
            : base(remoteEventHandler)
        {
            empresasSelecionadas = empresas;
        }
    }

    /// <summary>
    /// Tag for a calculation on the current company only. IdsFuncionariosRemover stays null unless
    /// an array is given, and it is passed unchanged to the business calls.
    /// </summary>
    internal class CalculoBeneficioEmpresaUnicaTag : CalculoBeneficioTag
    {
        private uint[] idsFuncionariosRemover;
        public uint[] IdsFuncionariosRemover { get { return idsFuncionariosRemover; } }

        public ResultadoCalculoBeneficio Resultado { get; set; }

        public CalculoBeneficioEmpresaUnicaTag(uint[] idsFuncionariosRemover, RemoteEventHandler remoteEventHandler = null)
            : base(remoteEventHandler)
        {
            // A null argument leaves the field at its default null, so callers of
            // IdsFuncionariosRemover must accept null.
            if (idsFuncionariosRemover != null)
                this.idsFuncionariosRemover = idsFuncionariosRemover;
        }
    }

    /// <summary>
    /// Shared logic for the benefit and addition editors: the business object, progress bar setup
    /// and a synchronized list used as the grid source.
    /// </summary>
    [RegistroType(typeof(CalculoBeneficioAcrescimo))]
    public abstract class BeneficioRegistroEditorBase : RadarRegistroEditor
    {
        public abstract void AtualizaRegistros();
        public abstract void AtualizaRegistros(MesAno mesAnoInicial, MesAno mesAnoFinal);

        private CalculoBeneficioBiz calculoBeneficioBiz;

        protected bool ExecucaoRemota { get; set; }

        /// <summary>
        /// The business object is created on first use for the company current at that moment.
        /// OnInicializouEmpresa later points it at a newly opened company without creating it
        /// again.
        /// </summary>
        internal CalculoBeneficioBiz CalculoBeneficioBiz
        {
            get
            {
                if (calculoBeneficioBiz == null)
                    calculoBeneficioBiz = new CalculoBeneficioBiz(RadarInstance.EmpresaAtual);

                return calculoBeneficioBiz;
            }
        }
        protected CalculoBeneficioDataService DataService
        {
            get { return CalculoBeneficioDataService.Instance; }
        }
        public event OcorrenciasEventHandler GerouOcorrencias;
        protected ArrayList list = new ArrayList();

        /// <summary>
        /// The company-change subscription is skipped in the designer. Dispose removes it, because
        /// the static RadarInstance event would otherwise keep this editor alive.
        /// </summary>
        public BeneficioRegistroEditorBase()
        {
            if (!DesignMode)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                calculoBeneficioBiz?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void OnGerouOcorrencias(OcorrenciasEventArgs e)
        {
            if (GerouOcorrencias != null)
            {
                GerouOcorrencias(e);
            }
        }

        /// <summary>
        /// Before reloading, switch the cached business object to the new company. If it was never
        /// created, the getter builds it later with the current company.
        /// </summary>
        protected void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (calculoBeneficioBiz != null)
            {
                calculoBeneficioBiz.Empresa = e.Empresa;
            }
            AtualizaRegistros();
        }

        /// <summary>
        /// Every read and write goes through the same synchronized wrapper of list, so progress
        /// callbacks coming from other threads see a consistent collection.
        /// </summary>
        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        /// <summary>
        /// Does nothing when no progress handler was supplied, and broadcaster stays as it was,
        /// possibly null. The start event is raised before the total count is set, so the first
        /// notification does not carry the employee total.
        /// </summary>
        protected void InicializaProgressBar(ParametrosBeneficio parametros,
            ref RemoteEventBroadcaster broadcaster, int qntdFuncionario)
        {
            if (parametros.ProgressBarHandler != null)
            {
                broadcaster = new RemoteEventBroadcaster();
                broadcaster.RemoteEvent += parametros.ProgressBarHandler;

                parametros.ProgressEventArgs.InternalSetParametrosProgressoBar(new ParametrosBeneficioProgressBar());
                parametros.ProgressEventArgs.ParametrosProgressBar.ExecucaoRemota = false;
                parametros.ProgressEventArgs.PodeAbortar = true;
                parametros.ProgressEventArgs.InternalInicializa(RadarInstance.EmpresaAtual.Empresa);
                broadcaster.SafeInvokeRemoteEvent(parametros.ProgressEventArgs);
                parametros.ProgressEventArgs.InternalSetTotalElementos(qntdFuncionario);
            }
        }

        /// <summary>
        /// Used when the data service lives in another AppDomain. It shows a simulated local
        /// progress bar and then clears ProgressBarHandler, so a later InicializaProgressBar call
        /// does not create a second real broadcaster.
        /// </summary>
        protected void SimulaProgressBar(ParametrosBeneficio parametros, ref RemoteEventBroadcaster broadcaster)
        {
            broadcaster = new RemoteEventBroadcaster();
            broadcaster.RemoteEvent += parametros.ProgressBarHandler;
            parametros.ProgressEventArgs = new ProgressBarEventArgs(1);
            parametros.ProgressEventArgs.InternalSetParametrosProgressoBar(new ParametrosProgressBar());
            parametros.ProgressEventArgs.ParametrosProgressBar.ExecucaoRemota = true;
            parametros.ProgressEventArgs.Reinicializar = true;
            parametros.ProgressEventArgs.InternalInicializa(RadarInstance.EmpresaAtual.Empresa);
            parametros.ProgressEventArgs.PodeAbortar = false;
            broadcaster.SimulateProgress(parametros.ProgressEventArgs);
            parametros.ProgressBarHandler = null;
        }
    }

    [RegistroType(typeof(CalculoBeneficioAcrescimo))]
    internal sealed class CalculoAcrescimoRegistroEditor : BeneficioRegistroEditorBase
    {
        public CalculoAcrescimoRegistroEditor()
        {
            if (!DesignMode)
            {
                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                RegistrosExcluidos -= OnRegistrosExcluidos;
            }
            base.Dispose(disposing);
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            FazCalculoAcrescimos(e, true);
        }

        public void OnExcluiRegistros(RegistroEventArgs e)
        {
            FazCalculoAcrescimos(e, false);
        }

        /// <summary>
        /// Shared by save (calcularAcrescimos true) and delete (false). The collection is rebuilt
        /// with the recalculated records so the saved or deleted handlers receive the server
        /// results rather than the edited copies.
        /// </summary>
        private void FazCalculoAcrescimos(RegistroEventArgs e, bool calcularAcrescimos)
        {
            RegistroCollection newRegistros = new RegistroCollection();
            RemoteEventBroadcaster broadcaster = null;

            RemoteEventListener listener = new RemoteEventListener();
            listener.RemoteEvent += ((CalculoBeneficioTag)e.Tag).RemoteEventHandler;

            ParametrosAcrescimos parametrosAcrescimos = new ParametrosAcrescimos(listener.GetLocalRemoteEventHandler());
            // Stops before any calculation when the parameters come without progress arguments,
            // because both progress helpers write to them.
            if (parametrosAcrescimos.ProgressEventArgs == null)
            {
                throw new WKBizException("Falha na inicialização da ProgressEventArgs");
            }

            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();
            // GetEditados and GetIniciais are read as parallel arrays with matching indexes, so
            // both must have the same length and order.
            for (int loop = 0; loop < editados.Length; loop++)
            {
                CalculoBeneficioAcrescimo editado = (CalculoBeneficioAcrescimo)editados[loop];
                CalculoBeneficioAcrescimo inicial = (CalculoBeneficioAcrescimo)iniciais[loop];

                // This check runs again on every pass. When the service is remote,
                // SimulaProgressBar replaces the broadcaster and clears the handler, so
                // InicializaProgressBar then does nothing.
                ExecucaoRemota = RemotingServices.IsObjectOutOfAppDomain(this.DataService) == true;
                if (ExecucaoRemota)
                    SimulaProgressBar(parametrosAcrescimos, ref broadcaster);

                parametrosAcrescimos.CalcularAcrescimos = calcularAcrescimos;

                parametrosAcrescimos.TipoFolha = editado.TipoFolha;

                if (e.Tag is CalculoBeneficioEmpresaUnicaTag)
                {
                    CalculoBeneficioEmpresaUnicaTag benefTag = e.Tag as CalculoBeneficioEmpresaUnicaTag;
                    InicializaProgressBar(parametrosAcrescimos, ref broadcaster, editado.GetFuncionarios().Length);
                    ResultadoCalculoBeneficio resultado = CalculoBeneficioBiz.FazCalculoAcrescimo(editado.Calculo,
                        parametrosAcrescimos, broadcaster, benefTag.IdsFuncionariosRemover);

                    benefTag.Resultado = resultado;
                    CalculoBeneficioAcrescimo acrescimoResultado = new CalculoBeneficioAcrescimo(resultado.Calculo,
                    resultado.Calculo.GetCalculo(inicial.TipoFolha));

                    newRegistros.Add(new Registro(inicial, acrescimoResultado));
                }

                else if (e.Tag is CalculoBeneficioMultiEmpresaTag)
                {
                    CalculoBeneficioMultiEmpresaTag benefTag = e.Tag as CalculoBeneficioMultiEmpresaTag;

                    ResultadoCalculoBeneficio[] resultado = GeradorCalculoBeneficio.FazCalculoAcrescimoColetivo(editado.Calculo,
                        benefTag.EmpresasSelecionadas, parametrosAcrescimos, broadcaster);

                    benefTag.Resultados = resultado;

                    // In a multi-company run only the current company's result goes back into the
                    // grid. If that company produced no result, or none for this payroll type, the
                    // record is left out, so its row is not updated.
                    ResultadoCalculoBeneficio resultadoEmpresaCorrente = resultado.FirstOrDefault(x => x.Empresa.Empresa == RadarInstance.EmpresaAtual.Empresa);
                    if (resultadoEmpresaCorrente != null)
                    {
                        CalculoBeneficioInfo calculo = resultadoEmpresaCorrente.Calculo.GetCalculo(inicial.TipoFolha);
                        if (calculo != null)
                            newRegistros.Add(new Registro(inicial, new CalculoBeneficioAcrescimo(resultadoEmpresaCorrente.Calculo, calculo)));
                    }
                }
            }

            // The simulated progress is closed only for remote runs. Local progress is driven by
            // the calculation itself.
            if (broadcaster != null)
                if (parametrosAcrescimos.ProgressEventArgs != null)
                    if (ExecucaoRemota)
                        broadcaster.SimulateProgressKill(parametrosAcrescimos.ProgressEventArgs);

            // The collection is replaced in place because the caller and the later events read
            // e.Registros.
            e.Registros.Clear();
            e.Registros.AddRange(newRegistros);
        }

        /// <summary>
        /// Only the first selected record is checked against the lock. Any month that starts on or
        /// before the last day of the locked period is refused before the confirmation is shown.
        /// </summary>
        public override bool Exclui()
        {
            PeriodoMovimentacaoBloqueio bloqueio = CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();

            if ((this.Selecionados[0].Editado as CalculoBeneficioAcrescimo).MesAno.DataInicial <= bloqueio.BloquearAte.DataFinal)
            {
                MessageBox.Show(string.Format("Não é permitido excluir mês/ano menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", bloqueio.BloquearAte), "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (MessageBox.Show("Tem certeza que deseja excluir os acréscimos/deduções do cálculo selecionado?", "Radar Folha",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                return base.Exclui();
            }

            return false;
        }

        /// <summary>
        /// Deleting additions never removes a row. The row is swapped for the recalculated record,
        /// because the benefit calculation itself still exists.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            System.Collections.ArrayList sourceList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                CalculoBeneficioAcrescimo original = (CalculoBeneficioAcrescimo)registro.Inicial;
                CalculoBeneficioAcrescimo modificacao = (CalculoBeneficioAcrescimo)registro.Editado;

                int index = sourceList.IndexOf(original);
                if (index != -1)
                {
                    sourceList[index] = modificacao;
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            System.Collections.ArrayList sourceList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                CalculoBeneficioAcrescimo original = (CalculoBeneficioAcrescimo)registro.Inicial;
                CalculoBeneficioAcrescimo modificacao = (CalculoBeneficioAcrescimo)registro.Editado;

                int index = sourceList.IndexOf(original);
                if (index != -1)
                {
                    sourceList[index] = modificacao;
                }
            }
        }

        public override void AtualizaRegistros()
        {
            PeriodoMovimentacaoBloqueio bloqueio = CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();
            AtualizaRegistros(bloqueio.InicioVisualizacao, bloqueio.TerminoVisualizacao);
        }

        /// <summary>
        /// The list is rebuilt from scratch. Each benefit expands into one row per calculation it
        /// holds, for example 2 benefits with 3 calculations each give 6 rows, and the rows are
        /// ordered by the type's own comparison.
        /// </summary>
        public override void AtualizaRegistros(MesAno mesAnoInicial, MesAno mesAnoFinal)
        {
            System.Collections.ArrayList sourceList = CollectionHelper.GetSynchronizedList(list);
            sourceList.Clear();

            CalculoBeneficioFiltro filtro = new CalculoBeneficioFiltro();
            filtro.MesAnoInicial = mesAnoInicial;
            filtro.MesAnoFinal = mesAnoFinal;

            List<CalculoBeneficioAcrescimo> listaAcrescimos = new List<CalculoBeneficioAcrescimo>();
            foreach (CalculoBeneficio beneficio in CalculoBeneficioBiz.Busca(filtro))
            {
                foreach (var calculo in beneficio.GetCalculos())
                {
                    listaAcrescimos.Add(new CalculoBeneficioAcrescimo(beneficio, calculo));
                }
            }

            var arrayNovo = listaAcrescimos.ToArray();
            Array.Sort(arrayNovo);
            sourceList.AddRange(arrayNovo);
        }
    }

    /// <summary>
    /// Editor for whole benefit calculations. Unlike the additions editor, a delete can remove the
    /// row entirely.
    /// </summary>
    [RegistroType(typeof(CalculoBeneficio))]
    internal sealed class CalculoBeneficioRegistroEditor : BeneficioRegistroEditorBase
    {
        public CalculoBeneficioRegistroEditor()
        {
            if (!DesignMode)
            {
                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                RegistrosExcluidos -= OnRegistrosExcluidos;
            }
            base.Dispose(disposing);
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection newRegistros = new RegistroCollection();

            RemoteEventBroadcaster broadcaster = null;

            RemoteEventListener listener = new RemoteEventListener();
            listener.RemoteEvent += ((CalculoBeneficioTag)e.Tag).RemoteEventHandler;

            ParametrosBeneficio parametrosBeneficio = new ParametrosBeneficio(listener.GetLocalRemoteEventHandler());
            if (parametrosBeneficio.ProgressEventArgs == null)
            {
                throw new WKBizException("Falha na inicialização da ProgressEventArgs");
            }

            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();
            for (int loop = 0; loop < editados.Length; loop++)
            {
                CalculoBeneficio editado = (CalculoBeneficio)editados[loop];
                CalculoBeneficio inicial = (CalculoBeneficio)iniciais[loop];

                ExecucaoRemota = RemotingServices.IsObjectOutOfAppDomain(this.DataService) == true;
                if (ExecucaoRemota)
                    SimulaProgressBar(parametrosBeneficio, ref broadcaster);

                if (e.Tag is CalculoBeneficioEmpresaUnicaTag)
                {
                    CalculoBeneficioEmpresaUnicaTag benefTag = e.Tag as CalculoBeneficioEmpresaUnicaTag;
                    InicializaProgressBar(parametrosBeneficio, ref broadcaster, editado.GetFuncionarios().Length);
                    ResultadoCalculoBeneficio resultado = CalculoBeneficioBiz.FazCalculoBeneficio(editado, benefTag.IdsFuncionariosRemover, parametrosBeneficio, broadcaster);
                    benefTag.Resultado = resultado;
                    newRegistros.Add(new Registro(inicial, resultado.Calculo));
                }

                else if (e.Tag is CalculoBeneficioMultiEmpresaTag)
                {
                    CalculoBeneficioMultiEmpresaTag benefTag = e.Tag as CalculoBeneficioMultiEmpresaTag;

                    ResultadoCalculoBeneficio[] resultado = GeradorCalculoBeneficio.FazCalculoBeneficioColetivo(editado,
                        benefTag.EmpresasSelecionadas, parametrosBeneficio, broadcaster);

                    benefTag.Resultados = resultado;

                    ResultadoCalculoBeneficio resultadoEmpresaCorrente = resultado.FirstOrDefault(x => x.Empresa.Empresa == RadarInstance.EmpresaAtual.Empresa);
                    if (resultadoEmpresaCorrente != null)
                        newRegistros.Add(new Registro(inicial, resultadoEmpresaCorrente.Calculo));
                }
            }

            if (broadcaster != null)
                if (parametrosBeneficio.ProgressEventArgs != null)
                    if (ExecucaoRemota)
                        broadcaster.SimulateProgressKill(parametrosBeneficio.ProgressEventArgs);

            e.Registros.Clear();
            e.Registros.AddRange(newRegistros);
        }

        /// <summary>
        /// In a multi-company run the deletion covers every selected company, and the current
        /// company's record is then read again. A result with no calculations left maps to null,
        /// and null makes OnRegistrosExcluidos remove the row.
        /// </summary>
        public void OnExcluiRegistros(RegistroEventArgs e)
        {
            RegistroCollection newRegistros = new RegistroCollection();

            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();
            for (int loop = 0; loop < editados.Length; loop++)
            {
                CalculoBeneficio inicial = (CalculoBeneficio)iniciais[loop];
                CalculoBeneficio editado = (CalculoBeneficio)editados[loop];

                if (e.Tag is CalculoBeneficioEmpresaUnicaTag)
                {
                    CalculoBeneficioEmpresaUnicaTag benefTag = e.Tag as CalculoBeneficioEmpresaUnicaTag;
                    CalculoBeneficioBiz.ExcluiBeneficio(editado, benefTag.IdsFuncionariosRemover);
                }
                else if (e.Tag is CalculoBeneficioMultiEmpresaTag)
                {
                    CalculoBeneficioMultiEmpresaTag benefTag = e.Tag as CalculoBeneficioMultiEmpresaTag;
                    GeradorCalculoBeneficio.ExcluiBeneficioColetivo(benefTag.EmpresasSelecionadas, inicial.MesAno);
                    editado = CalculoBeneficioBiz.Existe(inicial.MesAno);
                }

                // A calculation with no remaining calculations is treated as deleted.
                if (editado != null && editado.TemCalculos)
                    newRegistros.Add(new Registro(inicial, editado));
                else
                    newRegistros.Add(new Registro(inicial, null));
            }

            e.Registros.Clear();
            e.Registros.AddRange(newRegistros);
        }

        public override bool Exclui()
        {
            PeriodoMovimentacaoBloqueio bloqueio = CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();

            if ((this.Selecionados[0].Editado as CalculoBeneficio).MesAno.DataInicial <= bloqueio.BloquearAte.DataFinal)
            {
                MessageBox.Show(string.Format("Não é permitido excluir mês/ano menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", bloqueio.BloquearAte.ToString()), "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (MessageBox.Show("Tem certeza que deseja excluir este cálculo de benefícios?", "Radar Folha",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                return base.Exclui();
            }

            return false;
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            System.Collections.ArrayList sourceList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                CalculoBeneficio original = (CalculoBeneficio)registro.Inicial;
                CalculoBeneficio modificacao = (CalculoBeneficio)registro.Editado;

                int index = sourceList.IndexOf(original);
                if (index != -1)
                {
                    if (modificacao == null)
                    {
                        sourceList.RemoveAt(index);
                    }
                    else
                    {
                        sourceList[index] = modificacao;
                    }
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            System.Collections.ArrayList sourceList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                CalculoBeneficio original = (CalculoBeneficio)registro.Inicial;
                CalculoBeneficio modificacao = (CalculoBeneficio)registro.Editado;

                // Id 0 marks a record that was never saved, so the result is appended rather than
                // matched to an existing row.
                if (original.Id == 0)
                {
                    sourceList.Add(modificacao);
                }
                else
                {
                    int index = sourceList.IndexOf(original);
                    if (index != -1)
                    {
                        sourceList[index] = modificacao;
                    }
                }
            }
        }

        public override void AtualizaRegistros()
        {
            PeriodoMovimentacaoBloqueio bloqueio = CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();
            AtualizaRegistros(bloqueio.InicioVisualizacao, bloqueio.TerminoVisualizacao);
        }

        public override void AtualizaRegistros(MesAno mesAnoInicial, MesAno mesAnoFinal)
        {
            System.Collections.ArrayList sourceList = CollectionHelper.GetSynchronizedList(list);
            sourceList.Clear();

            CalculoBeneficioFiltro filtro = new CalculoBeneficioFiltro();
            filtro.MesAnoInicial = mesAnoInicial;
            filtro.MesAnoFinal = mesAnoFinal;

            CalculoBeneficio[] beneficios = CalculoBeneficioBiz.Busca(filtro);
            Array.Sort(beneficios);
            sourceList.AddRange(beneficios);
        }
    }
}
