/*
 * Sorts untyped objects by a property chosen by name, reading it through reflection at every
 * comparison.
 */
namespace WK.Comparers
{
    using System;
    using System.Collections;
    using System.Reflection;

    /// <summary>Orders objects of a type by one of their properties, ascending or descending.</summary>
    public class ReflectionComparer : IComparer
    {
        private readonly PropertyInfo propriedade;
        private readonly TipoOrdenacao ordenacao;

        public ReflectionComparer(Type tipo, string propriedade, TipoOrdenacao ordenacao)
        {
            // GetProperty finds public properties only; an unknown name leaves this null.
            this.propriedade = tipo.GetProperty(propriedade);
            this.ordenacao = ordenacao;
        }

        public int Compare(object x, object y)
        {
            var a = propriedade.GetValue(x);
            var b = propriedade.GetValue(y);
            // The choice rests on x's value alone. When it is a MesAno or Competencia, y's value
            // is converted the same way and both compare as MesAno; anything else goes to
            // Comparer.Default.
            int resultado = a is MesAno || a is Competencia ? Chave(a).CompareTo(Chave(b)) : Comparer.Default.Compare(a, b);
            return ordenacao == TipoOrdenacao.Decrescente ? -resultado : resultado;
        }

        private static MesAno Chave(object valor) => valor is Competencia ? ((Competencia) valor).ParaMesAno() : (MesAno) valor;
    }
}
