/*
 * Keeps the Contabilizacao records shown in the grid in an ArrayList and fills it by filtering on
 * a range of months. The Biz objects are created lazily for the current company and dropped when
 * another company is initialized, so the next access rebuilds them. Grava posts one record on a
 * worker thread, puts the returned record in place of the listed one, ends the progress handler,
 * and raises RegistrosGravados or shows the error on the grid's UI thread. Deleted records are
 * also replaced in the list by their edited state.
 */
namespace FPContab
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>Lists the postings of the months asked and saves (posts) the one shown.</summary>
    [RegistroType(typeof(Contabilizacao))]
    public class ContabilizacaoRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Busca and SetDataSource replace this object rather than change it, so the grid must
        /// reload to see a new list.
        /// </summary>
        private ArrayList list = new ArrayList();
        private ContabilizacaoBiz contabilizacaoBiz;
        private CalculoBiz calculoBiz;
        private ConvocacaoBiz convocacaoBiz;

        public ContabilizacaoRegistroEditor()
        {
            // Subscribes to a static event; Dispose removes it so RadarInstance keeps no reference
            // to a disposed editor.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            RegistrosExcluidos += OnRegistrosExcluidos;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Nulling the fields makes the next property access build each Biz for the new
            // EmpresaAtual.
            contabilizacaoBiz = null;
            calculoBiz = null;
            convocacaoBiz = null;
        }

        public ContabilizacaoBiz ContabilizacaoBiz => contabilizacaoBiz ?? (contabilizacaoBiz = new ContabilizacaoBiz(RadarInstance.EmpresaAtual));

        public CalculoBiz CalculoBiz => calculoBiz ?? (calculoBiz = new CalculoBiz(RadarInstance.EmpresaAtual));

        public ConvocacaoBiz ConvocacaoBiz => convocacaoBiz ?? (convocacaoBiz = new ConvocacaoBiz(RadarInstance.EmpresaAtual));

        public override object DataSource => list;

        /// <summary>Shows these records in the grid.</summary>
        public void SetDataSource(ArrayList lista)
        {
            list = lista;
            Grid?.Reload();
        }

        public void Busca(ContabilizacaoFiltro filtro)
        {
            // Only replaces the list; unlike SetDataSource it does not reload the grid, so callers
            // reload it themselves.
            list = new ArrayList(ContabilizacaoBiz.Busca(filtro));
        }

        public void MostraAno(ushort ano)
        {
            // Builds a filter from month 1 to month 12 of the given year.
            Busca(new ContabilizacaoFiltro { MesAnoInicial = new MesAno(1, ano), MesAnoFinal = new MesAno(12, ano) });
        }

        public void MostraMesAno(MesAno mesAno)
        {
            // A single month: the start and end of the range are the same.
            Busca(new ContabilizacaoFiltro { MesAnoInicial = mesAno, MesAnoFinal = mesAno });
        }

        /// <summary>
        /// Posts the tag's posting (on a worker thread), keeps its result in the tag, ends the
        /// progress form and then tells on the UI thread that it was saved.
        /// </summary>
        public void Grava(object tag)
        {
            var gravacao = (GravacaoContabilizacaoTag) tag;
            Exception erro = null;
            try
            {
                var contabilizacao = gravacao.Contabilizacao;
                // Contabiliza takes the record by ref and may hand back another instance, which is
                // written back to the tag and put in the list.
                gravacao.Resultado = ContabilizacaoBiz.Contabiliza(ref contabilizacao, gravacao.Handler);
                gravacao.Contabilizacao = contabilizacao;
                Substitui(contabilizacao);
            }
            catch (Exception ex)
            {
                // The error is kept instead of thrown so Finaliza still runs and the message can
                // be shown on the UI thread.
                erro = ex;
            }
            finally
            {
                gravacao.Handler.Finaliza();
            }

            MethodInvoker avisa = () =>
            {
                if (erro != null)
                {
                    MessageBox.Show(erro.Message, WK.Windows.WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The event carries the grid's current selection, with the tag giving access to
                // the posting result.
                DisparaRegistrosGravados(new RegistroEventArgs(Selecionados) { Tag = gravacao });
            };
           
            // Invoke runs the notice on the grid's thread and blocks this worker until it ends;
            // without a handle or off-thread call it runs inline.
            if (Grid != null && Grid.IsHandleCreated && Grid.InvokeRequired)
                Grid.Invoke(avisa);
            else
                avisa();
        }

        /// <summary>The listed record of the same id gives way to this one.</summary>
        private void Substitui(Contabilizacao contabilizacao)
        {
            // Every entry with a matching Id is replaced; when none matches, the list is left
            // unchanged and nothing is added.
            for (int i = 0; i < list.Count; i++)
                if (((Contabilizacao) list[i]).Id == contabilizacao.Id)
                    list[i] = contabilizacao;
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            // After a deletion, the record's edited state takes the listed one's place so the grid
            // shows it.
            foreach (Registro registro in e.Registros)
                Substitui((Contabilizacao) registro.Editado);
        }
    }
}
