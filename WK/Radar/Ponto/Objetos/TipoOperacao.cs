namespace WK.Radar.Ponto.Objetos
{
    /// <summary>Whether an hour-bank movement adds to the balance or takes from it.</summary>
    public enum TipoOperacao
    {
        INC,
        DEC,

        /// <summary>No operation chosen.</summary>
        Desconhecido
    }
}
