namespace WK.Radar.Objetos
{
    /// <summary>A recorded yes-or-no decision; Branco where none was recorded.</summary>
    public enum TipoDecisao
    {
        Branco,
        Sim,
        Não,
    }
}
