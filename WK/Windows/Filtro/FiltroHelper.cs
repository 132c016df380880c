namespace WK.Windows.Filtro
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Filtro.Campos;
    using WK.Windows.Filtro.Enums;
    using WK.Windows.Filtro.Objetos;

    /// <summary>
    /// Filters a list of records by the fields of its filter window, each field in turn on what the
    /// fields before it kept; the list is kept in step with saves and deletions by a key.
    /// </summary>
    public class FiltroHelper<T>
    {
        private readonly List<T> registros = new List<T>();

        public FiltroHelper(string nome, Empresa empresa)
        {
            Nome = nome;
            EmpresaAtual = empresa as WK.Radar.AbreEmpresaResult ?? (empresa == null ? null : new WK.Radar.AbreEmpresaResult(empresa, WK.Radar.RadarInstance.Modulo));
        }

        public string Nome { get; }

        /// <summary>The company the filter was made for (with the code it was opened by).</summary>
        public WK.Radar.AbreEmpresaResult EmpresaAtual { get; }

        public List<CampoFiltro<T>> Campos { get; } = new List<CampoFiltro<T>>();

        /// <summary>Adds a field of the records to the filter window, after those already added.</summary>
        public CampoFiltro<T> AdicionaCampo(Expression<Func<T, IComparable>> campo)
        {
            var campoFiltro = new CampoFiltro<T>(campo);
            Campos.Add(campoFiltro);
            return campoFiltro;
        }

        /// <summary>As above, for callers that name the record type too.</summary>
        public CampoFiltro<T> AdicionaCampo<TRegistro>(Expression<Func<T, IComparable>> campo) where TRegistro : T => AdicionaCampo(campo);

        public void SetDataSource(IEnumerable<T> lista)
        {
            registros.Clear();
            registros.AddRange(lista);
        }

        /// <summary>Raised with what each run of the filter kept.</summary>
        public event EventHandler<OnFiltrarEventArgs<T>> OnFiltrar;

        public IEnumerable<T> FiltrarCampos()
        {
            IEnumerable<T> lista = registros.ToList();
            foreach (var campo in Campos.Where(c => c.Ativo))
                lista = campo.Filtra(this, lista).ToList();
            OnFiltrar?.Invoke(this, new OnFiltrarEventArgs<T>(lista) { CamposFiltrados = Campos.Where(c => c.Ativo).ToList() });
            return lista;
        }

        public FiltroForm MontarForm(string titulo)
        {
            var form = new FiltroForm(titulo);
            foreach (var campo in Campos)
                form.AdicionaLinha(campo.Descricao, campo.CriaControles(registros));
            return form;
        }

        /// <summary>The filter window in that size, which runs the filter when closed with OK (no help files ship: the help folder and topic go unused).</summary>
        public FiltroForm MontarForm(string titulo, string diretorioAjuda, string topicoAjuda, TamanhoTelaFiltro tamanho)
        {
            var form = MontarForm(titulo);
            form.Width += (int) tamanho;
            form.FormClosed += (s, e) =>
            {
                if (form.DialogResult == DialogResult.OK)
                    FiltrarCampos();
            };
            return form;
        }

        public FiltroForm MontarForm(string titulo, string diretorioAjuda, string topicoAjuda) => MontarForm(titulo, diretorioAjuda, topicoAjuda, default(TamanhoTelaFiltro));

        public void AtualizaRegistros(Func<T, IComparable> chave, T[] registros)
        {
            foreach (var registro in registros)
                AtualizaRegistros(chave, registro);
        }

        public void ExcluiRegistro(Func<T, IComparable> chave, T[] registros)
        {
            foreach (var registro in registros)
                ExcluiRegistro(chave, registro);
        }

        /// <summary>Replaces the record of the same key, or adds it.</summary>
        public void AtualizaRegistros(Func<T, IComparable> chave, T registro)
        {
            int i = registros.FindIndex(r => chave(r).CompareTo(chave(registro)) == 0);
            if (i < 0)
                registros.Add(registro);
            else
                registros[i] = registro;
        }

        public void ExcluiRegistro(Func<T, IComparable> chave, T registro)
        {
            registros.RemoveAll(r => chave(r).CompareTo(chave(registro)) == 0);
        }
    }
}
