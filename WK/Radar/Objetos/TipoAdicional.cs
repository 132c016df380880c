namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Which additionals a rule's adicional field lists; Anos makes the value a number of years.</summary>
    public enum TipoAdicional
    {
        Nenhum,
        Percentual,
        Anos,
    }
}
