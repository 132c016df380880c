/*
 * Employee record editor for the salary-adjustment module. It keeps an in-memory list of
 * simplified employee rows, filled by BuscaTodos or BuscaFuncionariosDepartamento and exposed as
 * DataSource. On save, OnGravaRegistros rebuilds each employee's movement with the salaries from
 * the module's additional information, stores it, logs old against new values, and records a
 * salary adjustment if the salaries changed. After records are saved or deleted,
 * OnRegistrosGravados and OnRegistrosExcluidos patch the list to match. Both business objects are
 * created lazily for the current company, follow company changes through InicializouEmpresa, and
 * are disposed with the editor.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Windows;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;

namespace FPReaSal
{
    [WK.Windows.Forms.RegistroType(typeof(WK.Radar.Objetos.Funcionario))]
    public class IndividualRegistroEditor : RadarRegistroEditor
    {
        FuncionarioBiz funcionarioBiz;
        /// <summary>
        /// Created on first use for the company current at that moment; later company changes reach
        /// it through OnInicializouEmpresa.
        /// </summary>
        internal FuncionarioBiz FuncionarioBiz
        {
            get
            {
                return funcionarioBiz
                    ?? (funcionarioBiz = new FuncionarioBiz(WK.Radar.RadarInstance.EmpresaAtual));
            }
        }

        internal ReajusteSalarialBiz reajusteBiz;
        /// <summary>
        /// Same lazy pattern as FuncionarioBiz, bound to the company current at first use.
        /// </summary>
        internal ReajusteSalarialBiz ReajusteBiz
        {
            get
            {
                return reajusteBiz
                    ?? (reajusteBiz = new ReajusteSalarialBiz(WK.Radar.RadarInstance.EmpresaAtual));
            }
        }

        #region Construtor / Destrutor
        public IndividualRegistroEditor()
            : base()
        {
            // This is a static event, so it is removed in Dispose; otherwise the static event
            // would keep this editor alive.
            WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);

            GravaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
            RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
            ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
            RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate works because delegate removal matches by target and
                // method, not by instance.
                WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);

                GravaRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
                RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
                ExcluiRegistros -= new RegistroEventHandler(OnExcluiRegistros);
                RegistrosExcluidos -= new RegistroEventHandler(OnRegistrosExcluidos);

                if (funcionarioBiz != null) funcionarioBiz.Dispose();
                if (reajusteBiz != null) reajusteBiz.Dispose();

                list = null;
            }

            base.Dispose( disposing );
        }
        #endregion
        private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
        {
            // Only instances already created are updated; ones created later take
            // RadarInstance.EmpresaAtual when they are built.
            if (funcionarioBiz != null) this.funcionarioBiz.Empresa = e.Empresa;
            if (reajusteBiz != null) this.reajusteBiz.Empresa = e.Empresa;
        }

        #region DataSource
        ArrayList list = new ArrayList();

        public override object DataSource
        {
            get
            {
                // Wraps list with the same CollectionHelper call that the search methods and event
                // handlers use before changing it.
                return CollectionHelper.GetSynchronizedList(list);
            }
        }
        #endregion Data Source
        private void VerificaAlteracaoSalarios(FuncionarioFolhaInformacaoAdicional inicial, FuncionarioMovimento movimento)
        {
            // A movement with Id 0 is skipped, and no adjustment is recorded for it.
            if (movimento.Id == 0u)
            {
                return;
            }

            Salario[] iniciais = inicial.GetSalarios();
            Salario[] salarios = movimento.GetSalarios();

            bool alterados = iniciais.Length != salarios.Length; // Houve Entrada/Saída de Filiais

            // Stops at the first changed salary. A salary counts as changed if iniciais has no
            // equal element or if it still has no adjustment code (ChaveComposta.MinValue).
            // Example: with two salaries on each side, if the second has no equal in iniciais,
            // IndexOf returns -1 and alterados becomes true.
            for (int i = 0; !alterados && (i < salarios.Length); i++)
            {
                alterados = (Array.IndexOf(iniciais, salarios[i]) == -1) ||
                            (salarios[i].CodigoReajusteSalarial == ChaveComposta.MinValue);
            }

            if (alterados)
            {
                // movimento is passed by ref, so Grava may replace the caller's instance.
                ReajusteBiz.Grava(ref movimento, iniciais, salarios);
            }
        }

        /// <summary>
        /// Grava os registros do tipo WK.Radar.Objetos.FuncionarioMovimento.
        /// </summary>
        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            // Collects one pair of initial and edited record per employee; these pairs replace the
            // event's records at the end.
            RegistroCollection registros = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            // iniciais and editados are read in parallel by index, so they must match in length
            // and order.
            for (int i = 0; i < editados.Length; i++)
            {
                WK.Radar.Objetos.Funcionario inicial = (WK.Radar.Objetos.Funcionario)iniciais[i];
                WK.Radar.Objetos.Funcionario registro = (WK.Radar.Objetos.Funcionario)editados[i];
                // Employees without this module's additional information are only re-added below;
                // their movement is left untouched.
                FuncionarioFolhaInformacaoAdicional info = registro.GetInformacaoAdicional(Modulo.ModuleReaSal) as FuncionarioFolhaInformacaoAdicional;

                if (info != null)
                {
                    // The movement is read twice: from the edited record, to be saved, and from
                    // the initial record, as the before-image for the log.
                    FuncionarioMovimento novo = FuncionarioBiz.LeMovimento(registro);
                    FuncionarioMovimento velho = FuncionarioBiz.LeMovimento(inicial);

                    // Salaries come from the additional information and replace whatever
                    // LeMovimento loaded.
                    novo.SetSalarios(info.GetSalarios());
                    FuncionarioBiz.GravaMovimento(ref novo, registro);
                    // The log and the adjustment check run after GravaMovimento, so they use the
                    // movement it may have replaced through ref.
                    GeraLog(novo, velho);
                    VerificaAlteracaoSalarios(info, novo);
                }

                registros.Add(new Registro(iniciais[i], registro));
            }

            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        public void BuscaFuncionariosDepartamento(Departamento[] deptos)
        {
            // Cleared first, so the list holds only the result of this search.
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            lista.Clear();
            FuncionarioFiltro filtro = new FuncionarioFiltro();
            for (int i = 0; i < deptos.Length; i++)
            {
                filtro.AdicionaDepartamento(deptos[i].Id);
            }

            // The departmental search includes dismissed employees.
            filtro.IncluirDemitidos = true;
            lista.AddRange(FuncionarioBiz.BuscaSimplificado(filtro));
        }

        public void BuscaTodos()
        {
            // The query runs before the list is cleared, so a failing search leaves the previous
            // rows in place.
            FuncionarioSimplificado[] arrayFuncs = FuncionarioBiz.BuscaSimplificado();
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            lista.Clear();
            lista.AddRange(arrayFuncs);
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
        }

        /// <summary>
        /// Lida com a Exclusão de registros de Funcionario.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro r in e.Registros)
            {
                WK.Radar.Objetos.Funcionario registroDaListaInicial = (WK.Radar.Objetos.Funcionario)r.Inicial;
                // Looks up the row through the initial Funcionario instance using the list's
                // Equals comparison; records that are not found are ignored.
                int idx = lista.IndexOf(registroDaListaInicial);

                if (idx != -1)
                {
                    lista.RemoveAt(idx);
                }
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro registro in e.Registros)
            {
                WK.Radar.Objetos.Funcionario editado = registro.Editado as WK.Radar.Objetos.Funcionario;
                WK.Radar.Objetos.Funcionario inicial = registro.Inicial as WK.Radar.Objetos.Funcionario;

                // New records are appended. Existing ones are found by a row built from their
                // initial state and replaced in place; a row that is not found stays unchanged.
                if (registro.IsNew)
                {
                    lista.Add(new FuncionarioSimplificado(editado));
                    continue;
                }

                int idx = lista.IndexOf(new FuncionarioSimplificado(inicial));

                if (idx != -1)
                {
                    lista[idx] = new FuncionarioSimplificado(editado);
                }
            }
        }

        private void GeraLog(FuncionarioMovimento registro, FuncionarioMovimento inicial)
        {
            // The from/to message is tagged with the old movement's Id in parentheses; for
            // example, Id 42 gives "(42)".
            var mensagem = LogFPBiz.CriaMensagemDePara(inicial, registro, string.Format("({0})", inicial.Id), Modulo.ModuleReaSal);
            if (mensagem.RegistroFoiAlterado())
            {
                // Both entries are written only when the message reports a change, each keyed by
                // the hash code of its own movement.
                AlteracaoDe(inicial.GetHashCode(), TipoProcessoLog.Advertencia, mensagem.De);
                AlteracaoPara(registro.GetHashCode(), TipoProcessoLog.Advertencia, mensagem.Para);
            }
        }
    }
}
