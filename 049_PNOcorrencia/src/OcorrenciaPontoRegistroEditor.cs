/*
 * Edits occurrence records through one in-memory list that serves as the grid's data source. The
 * list is loaded with every occurrence when a company is initialized, and the two Mostra methods
 * and SetDataSourceFiltrado replace its contents. Saving and deleting run as event pairs.
 * GravaRegistros persists each record, logs it and rebuilds the record collection, and
 * RegistrosGravados then merges the saved objects into the list. ExcluiRegistros deletes the
 * confirmed records and marks them by clearing Editado, and RegistrosExcluidos removes the marked
 * rows. FuncionarioBiz and HistoricoBiz must be assigned before saving or deleting, because the
 * log text is built from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Color = System.Drawing.Color;

namespace PNOcorrencia
{
    [RegistroType(typeof(OcorrenciaPonto))]
    internal sealed class OcorrenciaPontoRegistroEditor : RadarRegistroEditor
    {
        private OcorrenciaPontoBiz ocorrenciaPontoBiz;

        public FuncionarioBiz FuncionarioBiz { get; set; }

        public HistoricoBiz HistoricoBiz { get; set; }

        internal OcorrenciaPontoBiz OcorrenciaPontoBiz
        {
            // Created on first use for the company current at that moment; OnInicializouEmpresa
            // later switches it to a newly initialized company.
            get { return ocorrenciaPontoBiz ?? (ocorrenciaPontoBiz = new OcorrenciaPontoBiz(RadarInstance.EmpresaAtual)); }
        }

        private FilialBiz filialBiz;

        internal FilialBiz FilialBiz
        {
            get { return filialBiz ?? (filialBiz = new WK.Radar.Biz.FilialBiz(RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// Assigned only in OnInicializouEmpresa, so the two visualization properties below, and
        /// MostraOcorrenciasFuncionario, rely on that event having fired.
        /// </summary>
        private PeriodoMovimentacaoBloqueio periodoMovBloqueio;

        internal MesAno InicioVisualizacao
        {
            get { return periodoMovBloqueio.InicioVisualizacao; }
        }

        internal MesAno TerminoVisualizacao
        {
            get { return periodoMovBloqueio.TerminoVisualizacao; }
        }

        /// <summary>
        /// Backing store for DataSource; the handlers read and write it through
        /// CollectionHelper.GetSynchronizedList rather than directly.
        /// </summary>
        private readonly ArrayList list = new ArrayList();
        
        public OcorrenciaPontoRegistroEditor()
        {
            // Handlers are attached only at run time, so opening the control in the designer does
            // not hook into RadarInstance or the save and delete events.
            if (!DesignMode)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;

                ExcluiRegistros += OnExcluiRegistros;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching from RadarInstance stops a disposed editor from still being called
                // when another company is initialized.
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;

                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;

                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosExcluidos -= OnRegistrosExcluidos;

                if (filialBiz != null) filialBiz.Dispose();
                // The injected FuncionarioBiz and HistoricoBiz are disposed here too, so once
                // assigned the editor owns them.
                if (FuncionarioBiz != null) FuncionarioBiz.Dispose();
                if (HistoricoBiz != null) HistoricoBiz.Dispose();
                if (ocorrenciaPontoBiz != null) ocorrenciaPontoBiz.Dispose();
                
                if (list != null)
                {
                    list.Clear();
                    list.TrimToSize();
                }
            }
            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (ocorrenciaPontoBiz != null)
            {
                ocorrenciaPontoBiz.Empresa = e.Empresa;
            }
            if (filialBiz != null)
            {
                filialBiz.Dispose();
                filialBiz = new WK.Radar.Biz.FilialBiz(e.Empresa);
            }
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);

            lista.Clear();

            // Reloads the list with every occurrence of the new company, with no filter applied.
            lista.AddRange(OcorrenciaPontoBiz.Busca().ToList());

            periodoMovBloqueio = FilialBiz.LePeriodoMovimentacaoBloqueio();
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            foreach (Registro registro in e.Registros)
            {
                OcorrenciaPonto ocorrencia = (OcorrenciaPonto)registro.Editado;

                // Asks once per selected record, with No as the default button, so pressing Enter
                // keeps the record.
                dialogResultExclusao = MessageBox.Show(string.Format("Tem certeza que deseja excluir a ocorrência {0}?", ocorrencia.Descricao),
                 "Ocorrências", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (dialogResultExclusao == DialogResult.Yes)
                {
                    OcorrenciaPontoBiz.Exclui(ocorrencia.Id);
                    LogExclusao(registro.GetHashCode(), TipoProcessoLog.PontoOcorrencia, MontaTextoLog(ocorrencia));
                    // A cleared Editado marks the record as actually deleted; OnRegistrosExcluidos
                    // uses it to decide which rows to drop.
                    registro.Editado = null;
                }        
            }

        }
        
        /// <summary>
        /// Holds only the answer to the last prompt; OnRegistrosExcluidos removes only the rows
        /// whose Editado was cleared on deletion.
        /// </summary>
        private DialogResult dialogResultExclusao;

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro reg in e.Registros)
            {
                // Rows are matched against the original object; ArrayList.Remove drops only the
                // first entry equal to it.
                if (reg.Editado == null) list.Remove(reg.Inicial);
            }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            ArrayList lista1 = CollectionHelper.GetSynchronizedList(list);
            lista1.Clear();
            // Copies the contents of the given list into the backing list, so DataSource keeps
            // returning a wrapper over the same list.
            lista1.AddRange(lista.ToArray());
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection regColl = new RegistroCollection();
            Object[] editados = e.Registros.GetEditados();
            Object[] iniciais = e.Registros.GetIniciais();

            // Assumes editados and iniciais are parallel arrays, so index i in both refers to one
            // record.
            for (Int32 i = 0; i < editados.Length; i++)
            {
                OcorrenciaPonto ocorrenciaEditada = (OcorrenciaPonto)editados[i];
                OcorrenciaPonto ocorrenciaInicial = (OcorrenciaPonto)iniciais[i];
                
                // Grava takes the object by ref, so everything after this line uses whatever
                // object it hands back.
                OcorrenciaPontoBiz.Grava(ref ocorrenciaEditada);


                      // An initial Id of 0 marks a new record, which gets one inclusion entry; an
                      // existing record gets a before entry from the initial object and an after
                      // entry from the saved one.
                      if (ocorrenciaInicial.Id == 0)
                {
                    LogInclusao(ocorrenciaEditada.GetHashCode(), TipoProcessoLog.PontoOcorrencia, MontaTextoLog(ocorrenciaEditada));
                }
                else
                {
                    AlteracaoDe(iniciais[i].GetHashCode(), TipoProcessoLog.PontoOcorrencia, MontaTextoLog(ocorrenciaInicial));
                    AlteracaoPara(ocorrenciaEditada.GetHashCode(), TipoProcessoLog.PontoOcorrencia, MontaTextoLog(ocorrenciaEditada));
                }

                regColl.Add(new Registro(iniciais[i], ocorrenciaEditada));
            }

            // The collection is rebuilt so that RegistrosGravados sees the saved objects as
            // Editado, each still paired with its original Inicial.
            e.Registros.Clear();

            e.Registros.AddRange(regColl);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList lista1 = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                // New records (initial Id 0) are appended; existing ones replace the row equal to
                // their original object.
                if (((OcorrenciaPonto)registro.Inicial).Id == 0)
                {
                    lista1.Add(registro.Editado);
                }
                else
                {
                    int index = lista1.IndexOf(registro.Inicial);
                    // When the original is not in the list, for example after it was filtered out,
                    // the list is left unchanged.
                    if (index != -1) lista1[index] = registro.Editado;
                }
            }
        }

        private string MontaTextoLog(OcorrenciaPonto ocorrenciaPonto)
        {
            // Looks up the reason's description through HistoricoBiz, lists the punch times
            // separated by ", ", and appends the employee codes from
            // MontaTextoFuncionariosNaOcorrencia.
            return string.Format("Descrição: {0} Inico: {1} Fim: {2} Motivo: {3} Marcações: {4} Empregados{5}", ocorrenciaPonto.Descricao, ocorrenciaPonto.DataInicio.FormatDateTimeToString(), ocorrenciaPonto.DataFim.FormatDateTimeToString(), HistoricoBiz.Le(ocorrenciaPonto.IdHistorico).Descricao, string.Join(", ", ocorrenciaPonto.Marcacoes), MontaTextoFuncionariosNaOcorrencia(ocorrenciaPonto.IdsFuncionarios));
        }
        
        private string MontaTextoFuncionariosNaOcorrencia(IEnumerable<uint> idsFuncionarios)
        {
            // Loads the simplified employee records for the ids and joins their codes with a comma
            // and no space.
            var funcionarios = FuncionarioBiz.BuscaSimplificado(new FuncionarioFiltro(idsFuncionarios.ToArray()));
            return string.Join(",", funcionarios.Select(func => func.Codigo));
        }

        public void MostraOcorrenciasFuncionario(WK.Radar.Objetos.FuncionarioSimplificado funcionario)
        {
            var filtro = new OcorrenciaPontoFiltro();
             filtro.AdicionaIdFucionario(funcionario.Id);
             // Limits the search to the visualization window, from the first date of the start
             // month to the last date of the end month in the blocking period.
             filtro.DataInicio = InicioVisualizacao.DataInicial;
             filtro.DataFim = TerminoVisualizacao.DataFinal;

            OcorrenciaPonto[] ocorrencias = OcorrenciaPontoBiz.Busca(filtro).ToArray();
                
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);
            
            list.Clear();
            list.AddRange(ocorrencias);
            
        }

        /// <summary>
        /// Same as MostraOcorrenciasFuncionario but with a caller-supplied date range and no
        /// employee restriction; the list contents are replaced, not merged.
        /// </summary>
        public void MostraOcorrenciasData(DateTime dataInicial, DateTime dataFinal) 
        {
            var filtro = new OcorrenciaPontoFiltro();
            filtro.DataInicio = dataInicial;
            filtro.DataFim = dataFinal;

            OcorrenciaPonto[] ocorrencias = OcorrenciaPontoBiz.Busca(filtro).ToArray();

            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            list.Clear();
            list.AddRange(ocorrencias);
        }
    }
}
