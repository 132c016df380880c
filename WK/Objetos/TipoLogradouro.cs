namespace WK.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a street.</summary>
    public enum TipoLogradouro
    {
        [Description("Rua")]
        Rua,
        [Description("Avenida")]
        Avenida,
        [Description("Travessa")]
        Travessa,
        [Description("Rodovia")]
        Rodovia,
        [Description("Estrada")]
        Estrada,
        [Description("Praça")]
        Praca,
    }
}
