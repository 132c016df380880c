namespace WK.Windows.Filtro.Campos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The values typed in a filter field's controls; as text, they read as typed (several joined by commas).</summary>
    public class ValoresFiltro : List<object>
    {
        public ValoresFiltro(IEnumerable<object> valores) : base(valores)
        {
        }

        public override string ToString() => string.Join(",", this.Select(Conversao.ParaString));
    }
}
