namespace WK.Radar.eSocial
{
    /// <summary>Which panel a user's eSocial settings belong to.</summary>
    public enum TipoUsuarioeSocial
    {
        Painel,
        PainelGRFGTS,
    }
}
