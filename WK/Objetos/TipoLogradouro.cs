namespace WK.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a street (eSocial's table of street types).</summary>
    public enum TipoLogradouro
    {
        [Description("")]
        Nenhum,
        Rua,
        Avenida,
        Alameda,
        [Description("Praça")]
        Praca,
        Travessa,
        Rodovia,
        Estrada,
    }
}
