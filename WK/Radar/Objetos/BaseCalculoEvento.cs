namespace WK.Radar.Objetos
{
    using WK.Radar.Folha.Objetos;

    /// <summary>A part of a payroll item's calculation base: the salary, or another item's value or reference.</summary>
    public class BaseCalculoEvento
    {
        public TipoBaseEvento TipoBaseEvento { get; set; }

        public ushort IdEvento { get; set; }

        public TipoValorEvento TipoValorEvento { get; set; }

        public TipoOperacao TipoOperacao { get; set; }
    }
}
