namespace WK.Radar.Objetos
{
    /// <summary>The system's kind of a schedule; PJD and CJD ones stand out in a rotation's printout.</summary>
    public enum TipoHorarioSistema
    {
        Nenhum,
        PJD,
        CJD,
    }
}
