namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Which value of an item a calculation base takes.</summary>
    public enum TipoValorEvento
    {
        Valor,
        Referencia,
    }
}
