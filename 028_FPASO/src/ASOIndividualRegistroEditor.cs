/*
 * Lists, saves and deletes ASOEmpregado certificates kept in the base editor's `list`. The list is
 * reloaded when a company opens and when a view asks for one employee or a range of months; each
 * reload clears it first. Saving and deleting are split between two events each. GravaRegistros
 * and ExcluiRegistros write through ASOBiz, detaching the record from its collective certificate
 * first when needed. They then replace e.Registros with pairs of the original and the stored
 * object. RegistrosGravados and RegistrosExcluidos then read those pairs to patch `list` and
 * FiltroHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using WK;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.eSocial;
using FiltroObjetos = WK.Windows.Filtro.Objetos;
using DateTime = System.DateTime;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Configurations;

namespace FPASO
{
    [RegistroType(typeof(ASOEmpregado))]
    internal sealed class ASOIndividualRegistroEditor : ASORegistroEditor
    {
        /// <summary>
        /// Set from outside. OnRegistrosGravados and OnRegistrosExcluidos dereference it with no
        /// null check, so it must be assigned before any save or delete completes.
        /// </summary>
        public FiltroHelper<ASOEmpregado> FiltroHelper { get; set; }

        public ASOIndividualRegistroEditor() : base()
        {
            // The handlers are attached only at run time, so the designer never runs database
            // code.
            if (!DesignMode)
            {
                GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
                RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
                ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
                RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a freshly created delegate works because delegates for the same method
                // and target compare equal.
                this.GravaRegistros -= new RegistroEventHandler(OnGravaRegistros);
                this.RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
                this.ExcluiRegistros -= new RegistroEventHandler(OnExcluiRegistros);
                this.RegistrosExcluidos -= new RegistroEventHandler(OnRegistrosExcluidos);
            }

            base.Dispose(disposing);
        }

        protected override void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            base.OnInicializouEmpresa(sender, e);
            // Clearing comes before the company check, so with no company open the list ends up
            // empty.
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            lista.Clear();
            if (RadarInstance.TemEmpresaAberta)
                lista.AddRange(ASOBiz.Busca());
        }

        public override void MostraASOsFuncionario(uint idFuncionario)
        {
            // This view is limited to the editor's visualization window. Array.Sort relies on
            // ASOEmpregado's own ordering.
            ASOFiltro filtro = new ASOFiltro { MesAnoInicial = InicioVisualizacao, MesAnoFinal = TerminoVisualizacao };
            filtro.AdicionaFuncionario(idFuncionario);
            ASOEmpregado[] registros = ASOBiz.Busca(filtro);
            Array.Sort(registros);
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            lista.Clear();
            lista.AddRange(registros);
        }

        public override void MostraASOsPeriodo(MesAno mesAno)
        {
            // Both bounds use the same month, so only that competence is loaded, with no clamping
            // to the window.
            ASOFiltro filtro = new ASOFiltro();
            filtro.MesAnoInicial = mesAno;
            filtro.MesAnoFinal = mesAno;
            ASOEmpregado[] registros = ASOBiz.Busca(filtro);
            Array.Sort(registros);
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            lista.Clear();
            lista.AddRange(registros);
        }

        public override void MostraASOsPeriodo(MesAno mesAnoInicial, MesAno mesAnoFinal)
        {
            ASOFiltro filtro = new ASOFiltro();
            // The request is narrowed to the visualization window: asking for 01/2020–12/2021
            // inside a 06/2020–03/2021 window searches 06/2020–03/2021.
            filtro.MesAnoInicial = MesAno.Max(mesAnoInicial, InicioVisualizacao);
            filtro.MesAnoFinal = MesAno.Min(mesAnoFinal, TerminoVisualizacao);
            ASOEmpregado[] registros = ASOBiz.Busca(filtro);
            Array.Sort(registros);
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            lista.Clear();
            lista.AddRange(registros);
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        /// <summary>
        /// Acts only when the original record belonged to a collective (IdColetivo not 0). It reads
        /// that collective by the original's month and id and removes the edited record's employee
        /// from it. If any certificates remain the collective is saved again, otherwise it is
        /// deleted. Even when the collective is not found, the edited record is cleared to
        /// IdColetivo 0, so it is stored as an individual certificate.
        /// </summary>
        private void RemoveEmpregadoColetivo(ASOEmpregado inicial, ASOEmpregado editado)
        {
            if (inicial.IdColetivo != 0u)
            {
                ASO atestadoColetivo = ASOBiz.LeColetivo(inicial.MesAno, inicial.IdColetivo);
                if (atestadoColetivo != null)
                {
                    atestadoColetivo.RemoveIndividual(editado.IdFuncionario);

                    if (atestadoColetivo.TemAtestados())
                        ASOBiz.Grava(ref atestadoColetivo);
                    else
                        ASOBiz.ExcluiColetivo(atestadoColetivo);
                }
                editado.IdColetivo = 0u;
            }
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection registros = new RegistroCollection();

            // Edited and initial arrays are paired by index.
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                ASOEmpregado editado = (ASOEmpregado)editados[i];
                ASOEmpregado inicial = (ASOEmpregado)iniciais[i];

                // Records with Id 0 skip the collective check, so only existing records can be
                // detached.
                if (inicial.Id != 0)
                {
                    if (((ASO)editado).DeveRemoverColetivo(inicial))
                        RemoveEmpregadoColetivo(inicial, editado);
                }

                // Grava takes the record by ref, so the stored instance is what gets paired with
                // the original for OnRegistrosGravados.
                ASOBiz.Grava(ref editado);
                registros.Add(new Registro(iniciais[i], editado));
            }

            // Replacing the contents lets the completed-event handler see the saved objects, not
            // the editor's copies.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        public override Boolean Exclui()
        {
            // Only the first selected record is examined and confirmed here.
            ASOEmpregado editado = (ASOEmpregado)Selecionados[0].Editado;

            // When period locking is on, a competence at or before BloquearAte blocks deletion
            // before any confirmation is shown.
            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos)
            {
                PeriodoMovimentacaoBloqueio pmb = ASOBiz.LePeriodoMovimentacaoBloqueio();

                if (editado.MesAno <= pmb.BloquearAte)
                {
                    var msg = String.Format("Não é permitido excluir atestados com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                        pmb.BloquearAte);

                    MessageBox.Show(msg, "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            String msg2Exc = "Tem certeza que deseja excluir este atestado?";
            if (MessageBox.Show(msg2Exc, "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            else
            {
                // Looks up eSocial events by the certificate's code, the employee's code and the
                // record's Codigo. Any event both active and effective triggers a second
                // confirmation with a warning line prepended. Declining either prompt returns
                // false without calling base.Exclui.
                Boolean possuiEventoseSocial = RegistroeSocialBiz.GetDetalhesEventos(ASO.GetCodigoeSocial(editado.Id), Funcionario.GetCodigoeSocial(editado.IdFuncionario), editado.Codigo)
                    .Any(x => x.Ativo && x.Efetivo);
                if (possuiEventoseSocial) {
                    msg2Exc = msg2Exc.Insert(0, "Este atestado possui eventos enviados para o eSocial.\n");
                    if (MessageBox.Show(msg2Exc, "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return false;
                }

                return base.Exclui();
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection registros = new RegistroCollection();

            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                // Reads the pair straight from e.Registros; same index as the arrays.
                ASOEmpregado inicial = (ASOEmpregado)e.Registros[i].Inicial;
                ASOEmpregado editado = (ASOEmpregado)e.Registros[i].Editado;

                // Called for every record; the method itself ignores records with no collective.
                RemoveEmpregadoColetivo(inicial, editado);
                ASOBiz.Exclui(editado);
                // When ASOBiz.Exclui leaves Excluido set, the edited object stays paired and
                // OnRegistrosExcluidos replaces the row. Otherwise Editado is null and the row is
                // removed.
                registros.Add(new Registro(iniciais[i], editado.Excluido ? editado : null));
            }

            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro item in e.Registros)
            {
                ASOEmpregado inicial = item.Inicial as ASOEmpregado;
                ASOEmpregado editado = item.Editado as ASOEmpregado;

                // Rows are found by the original object. If it is not in the list, neither the
                // list nor FiltroHelper changes.
                int i = lista.IndexOf(inicial);

                if (i != -1)
                {
                    if (editado == null)
                    {
                        lista.RemoveAt(i);
                        FiltroHelper.ExcluiRegistro(x => x.Codigo, new[] { inicial });
                    }
                    else
                    {
                        lista[i] = editado;
                        FiltroHelper.AtualizaRegistros(x => x.Codigo, new[] { editado });
                    }
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro item in e.Registros)
            {
                ASOEmpregado inicial = (ASOEmpregado)item.Inicial;
                ASOEmpregado editado = (ASOEmpregado)item.Editado;

                // An original whose Codigo is ChaveComposta.MinValue is not yet in the list, so
                // the saved record is appended. Any other original is replaced where it is found
                // and skipped if missing; FiltroHelper is updated in both cases.
                if (inicial.Codigo == ChaveComposta.MinValue)
                {
                    lista.Add(editado);
                }
                else
                {
                    int i = lista.IndexOf(inicial);
                    if (i != -1)
                        lista[i] = editado;
                }

                FiltroHelper.AtualizaRegistros(x => x.Codigo, new[] { editado });
            }
        }
    }
}
