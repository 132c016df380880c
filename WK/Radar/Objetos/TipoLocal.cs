namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Where a work environment is: the employer's establishment, a building site, a service taker, a third party.</summary>
    public enum TipoLocal
    {
        [Description("")]
        Nenhum,
        Estabelecimento,
        Obra,
        Tomador,
        Terceiro,
    }
}
