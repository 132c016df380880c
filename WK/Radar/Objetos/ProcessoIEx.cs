namespace WK.Radar.Objetos
{
    /// <summary>The registers whose screens carry the user's extra fields.</summary>
    public enum ProcessoIEx
    {
        PagtoTerceiro,
    }
}
