namespace WK.Windows.Filtro
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;
    using WK.Windows.Filtro.Campos;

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
            EmpresaAtual = empresa;
        }

        public string Nome { get; }

        public Empresa EmpresaAtual { get; }

        public List<CampoFiltro<T>> Campos { get; } = new List<CampoFiltro<T>>();

        public void SetDataSource(IEnumerable<T> lista)
        {
            registros.Clear();
            registros.AddRange(lista);
        }

        public IEnumerable<T> FiltrarCampos()
        {
            IEnumerable<T> lista = registros.ToList();
            foreach (var campo in Campos.Where(c => c.Ativo))
                lista = campo.Filtra(this, lista).ToList();
            return lista;
        }

        /// <summary>Adds a field of the records to the filter window, after those already added.</summary>
        public CampoFiltro<T> AdicionaCampo(System.Linq.Expressions.Expression<Func<T, IComparable>> campo) => Extensions.FiltroHelperExtensions.AdicionaCampo(this, campo);

        public FiltroForm MontarForm(string titulo)
        {
            var form = new FiltroForm(titulo);
            foreach (var campo in Campos)
                form.AdicionaLinha(campo.Descricao, campo.CriaControles());
            return form;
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
