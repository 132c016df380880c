/*
 * Edits, per employee, the ComposicaoValMedias entries of the current company and writes changes
 * back through ComposicaoValoresMediasBiz. AtualizaListaFuncionarios fills the bound list by
 * joining the stored compositions with cached employee and department dictionaries, optionally
 * filtered by department classification prefix. OnGravaRegistros saves each edited record, deletes
 * removed entries and rebuilds the event's records; OnRegistrosGravados applies saved records to
 * the bound list and drops the per-department cache. Opening a company repoints the business
 * objects, resets the caches and reloads all employees; closing it empties the list. EntryPoint
 * starts the Windows application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPComVal
{
    [RegistroType(typeof(ComposicaoValMediasRegistro))]
    public class ComposicaoValMediasRegistroEditor : RadarRegistroEditor
    {
        ComposicaoValoresMediasBiz composicaoValoresMediasBiz;
        FuncionarioBiz funcionarioBiz;
        EventoBiz eventoBiz;
        /// <summary>
        /// Filtered record arrays keyed by department Id; filled only for non-null departments and
        /// cleared after each save and on company initialization.
        /// </summary>
        Dictionary<ushort, ComposicaoValMediasRegistro[]> composicoesPorDepartamento = null;

        public FuncionarioBiz FuncionarioBiz
        {
            // Created on first access for the company current at that moment; OnInicializouEmpresa
            // later repoints it through Empresa instead of recreating it.
            get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        public EventoBiz EventoBiz
        {
            get { return eventoBiz ?? (eventoBiz = new EventoBiz(RadarInstance.EmpresaAtual)); }
            set { eventoBiz = value; }
        }

        public ComposicaoValoresMediasBiz ComposicaoValoresMediasBiz
        {
            get { return composicaoValoresMediasBiz ?? (composicaoValoresMediasBiz = new ComposicaoValoresMediasBiz(RadarInstance.EmpresaAtual)); }
            set { composicaoValoresMediasBiz = value; }
        }

        Dictionary<ushort, ComposicaoValMediasRegistro[]> ComposicoesPorDepartamento
        {
            get { return composicoesPorDepartamento ?? (composicoesPorDepartamento = new Dictionary<ushort, ComposicaoValMediasRegistro[]>()); }
        }

        DepartamentoBiz departamentoBiz;
        Dictionary<uint, FuncionarioSimplificado> funcionariosEmpresa;
        Dictionary<ushort, Departamento> departamentos;

        DepartamentoBiz DepartamentoBiz
        {
            get { return departamentoBiz ?? (departamentoBiz = new DepartamentoBiz(RadarInstance.EmpresaAtual)); }
        }

        Dictionary<uint, FuncionarioSimplificado> FuncionariosEmpresa
        {
            // Loaded once and reused until OnInicializouEmpresa or Dispose sets the field back to
            // null; keyed by employee Id so each composition's IdFuncionario can be matched.
            get { return funcionariosEmpresa ?? (funcionariosEmpresa = FuncionarioBiz.BuscaSimplificado().MontaDictionary(x => x.Id)); }
        }

        Dictionary<ushort, Departamento> Departamentos
        {
            // Keys are narrowed to ushort, the key type used for the department lookup in
            // GetComposicoesDepartamento.
            get { return departamentos ?? (departamentos = DepartamentoBiz.Busca().MontaDictionary(x => (ushort)x.Id)); }
        }

        /// <summary>
        /// Backing list for DataSource; every read and write in this class goes through
        /// GetSynchronizedList on it.
        /// </summary>
        ArrayList list = new ArrayList();


        public ComposicaoValMediasRegistroEditor()
        {
            // Subscriptions are skipped in the designer so no company or save handlers run there;
            // Dispose removes the same four handlers.
            if (!DesignMode)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                RadarInstance.FechouEmpresa += OnFechouEmpresa;
                this.GravaRegistros += OnGravaRegistros;
                this.RegistrosGravados += OnRegistrosGravados;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooking the RadarInstance events stops the event source from keeping this editor
            // reachable and calling it after disposal; the null-conditional calls dispose only
            // business objects already created.
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                RadarInstance.FechouEmpresa -= OnFechouEmpresa;
                this.GravaRegistros -= OnGravaRegistros;
                this.RegistrosGravados -= OnRegistrosGravados;
                composicaoValoresMediasBiz?.Dispose();
                departamentoBiz?.Dispose();
                eventoBiz?.Dispose();
                funcionarioBiz?.Dispose();
                composicoesPorDepartamento = null;
                funcionariosEmpresa = null;
                departamentos = null;
            }
            base.Dispose(disposing);
        }

        #region Overrides

        public override object DataSource
        {
            get { return list.GetSynchronizedList(); }
        }

        #endregion

        #region Eventos Radar

        void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Reading the properties here creates any business object not yet built, then points
            // all four at the opened company before the caches are cleared.
            ComposicaoValoresMediasBiz.Empresa = e.Empresa;
            FuncionarioBiz.Empresa = e.Empresa;
            EventoBiz.Empresa = e.Empresa;
            DepartamentoBiz.Empresa = e.Empresa;
            ComposicoesPorDepartamento.Clear();
            funcionariosEmpresa = null;
            departamentos = null;
            // Null loads every employee's record regardless of department.
            AtualizaListaFuncionarios(null);
        }

        void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Only the bound list is emptied; the caches stay until the next company
            // initialization.
            this.list.GetSynchronizedList().Clear();
        }

        void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList compVal = list.GetSynchronizedList();
            // The per-department arrays may hold stale records now, so they are rebuilt on the
            // next filtered AtualizaListaFuncionarios call.
            ComposicoesPorDepartamento.Clear();
            foreach (Registro registro in e.Registros)
            {
                ComposicaoValMediasRegistro inicial = (ComposicaoValMediasRegistro)(registro.Inicial);
                ComposicaoValMediasRegistro editado = (ComposicaoValMediasRegistro)(registro.Editado);

                // An initial Id of zero marks a record not yet in the list, so the edited one is
                // appended.
                if (inicial.Id == 0)
                    compVal.Add(registro.Editado);
                else if (editado.ComposicaoValMedias.Any()) // Atualiza o registro com o editado caso nao seja exclusao
                {
                    // Replacing by index keeps the row's position; if the initial record is not
                    // found, nothing changes.
                    int index = compVal.IndexOf(registro.Inicial);
                    if (index != -1)
                        compVal[index] = registro.Editado;
                }
                else // Remove o registro da lista caso todos eventos foram removidos
                    compVal.Remove( inicial );
            }
        }

        /// <summary>
        /// Returns entry Ids present in the initial record but absent from the edited one. Example:
        /// initial Ids {3, 5, 7} and edited {5} give {3, 7}.
        /// </summary>
        static IEnumerable<ushort> GetExcluidos(ComposicaoValMediasRegistro inicial, ComposicaoValMediasRegistro editado)
        {
            ushort[] idsInicial = inicial.ComposicaoValMedias.Select(x => x.Id).ToArray(); // Prevendo alteração na collection de registro
            ushort[] idsEditados = editado.ComposicaoValMedias.Select(x => x.Id).ToArray();

            return idsInicial.Where(idInicial => !idsEditados.Contains(idInicial)).ToArray();
        }

        /// <summary>
        /// Saves every edited record and rebuilds the event's collection with the same
        /// initial/edited pairs in the same order.
        /// </summary>
        void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection registrosAtualizados = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();
            for (int i = 0; i < editados.Length; i++)
            {
                ComposicaoValMediasRegistro registroEditado = (ComposicaoValMediasRegistro)editados[i];
                // Grava runs only when entries remain, so a record whose entries were all removed
                // is handled solely by the deletions below.
                ComposicaoValMediasFuncionario composicaoFuncionarioEditado = new ComposicaoValMediasFuncionario(registroEditado);
                if (composicaoFuncionarioEditado.ComposicaoValMedias.Any())
                    this.ComposicaoValoresMediasBiz.Grava(ref composicaoFuncionarioEditado);

                // Pairs are added in input order, keeping index i aligned with the initial array.
                registrosAtualizados.Add(new Registro(iniciais[i], registroEditado));


                #region Remove eventos na grid de registros, que foram removidos

                ComposicaoValMediasRegistro registroInicial = (ComposicaoValMediasRegistro)(iniciais[i]);
                // Each removed entry is deleted separately by the initial record's Id and the
                // entry Id.
                foreach (ushort idEvento in GetExcluidos(registroInicial, registroEditado))
                {
                    this.composicaoValoresMediasBiz.Exclui(registroInicial.Id, idEvento);
                }
                #endregion
            }

            // After this handler the event's collection holds exactly the rebuilt pairs.
            e.Registros.Clear();
            e.Registros.AddRange(registrosAtualizados);
        }
        #endregion

        public ComposicaoValMediasRegistro EditaFuncionario(uint idFuncionario)
        {
            // Searches only the currently loaded list; returns the type's default when no record
            // has that Id.
            return list.GetSynchronizedList().Cast<ComposicaoValMediasRegistro>().FirstOrDefault(val => val.Id == idFuncionario);
        }

        /// <summary>
        /// Fills the bound list for one department, or for all employees when departamento is null.
        /// Department results are cached by Id; the unfiltered result is recomputed on each call.
        /// </summary>
        public void AtualizaListaFuncionarios(Departamento departamento)
        {
            ArrayList items = list.GetSynchronizedList();
            items.Clear();
            if (departamento == null)
            {
                items.AddRange(GetComposicoesDepartamento(null));
            }
            else if (ComposicoesPorDepartamento.TryGetValue((ushort)departamento.Id, out ComposicaoValMediasRegistro[] valores))
            {
                items.AddRange(valores);
            }
            else
            {
                valores = GetComposicoesDepartamento(departamento);
                ComposicoesPorDepartamento[(ushort)departamento.Id] = valores;
                items.AddRange(valores);
            }
        }

        private ComposicaoValMediasRegistro[] GetComposicoesDepartamento(Departamento departamento)
        {
            List<ComposicaoValMediasRegistro> valores = new List<ComposicaoValMediasRegistro>();
            // Reads every stored composition on each call; compositions whose employee is missing
            // from FuncionariosEmpresa are skipped.
            ComposicaoValMediasFuncionario[] composicoes = ComposicaoValoresMediasBiz.Busca();
            foreach (var composicao in composicoes)
            {
                FuncionariosEmpresa.TryGetValue(composicao.IdFuncionario, out FuncionarioSimplificado funcionario);
                if (funcionario == null)
                    continue;
                if (departamento != null)
                {
                    Departamentos.TryGetValue(funcionario.IdDepartamento, out Departamento depto);
                    // Keeps the employee only if its department's classification starts with the
                    // selected one. Example: selected "01.02" (length 5) keeps "01.02.003", whose
                    // first five characters match, but drops "01" as too short and "01.03.001" as
                    // a mismatch; an unknown department is dropped too.
                    if (depto == null || depto.Classificacao.Length < departamento.Classificacao.Length
                        || depto.Classificacao.Substring(0, departamento.Classificacao.Length) != departamento.Classificacao)
                    {
                        continue;
                    }
                }
                var valor = new ComposicaoValMediasRegistro();
                valor.CarregaFuncionario(funcionario);
                valor.ComposicaoValMedias.AddRange(composicao.ComposicaoValMedias);
                // Employees with no entries are left out, so the list shows only records with at
                // least one entry.
                if (valor.ComposicaoValMedias.Any())
                    valores.Add(valor);
            }

            return valores.ToArray();
        }
    }

    public sealed class EntryPoint
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            RadarWinApp app = new RadarWinApp();
            app.Titulo = "Composição de Valores";
            app.Nome = "Composição de Valores";
            // The module is set before Run so it is in place when MainForm is created.
            RadarInstance.Modulo = Modulo.ComposicaoVal;
            app.Run(typeof(MainForm));
        }
    }
}
