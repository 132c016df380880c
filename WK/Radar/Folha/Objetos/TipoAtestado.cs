namespace WK.Radar.Folha.Objetos
{
    /// <summary>The payroll's older kind of certificate, which callers cast from TipoAtestadoExame: nenhum is none chosen.</summary>
    public enum TipoAtestado
    {
        nenhum = WK.Radar.Objetos.TipoAtestadoExame.Nenhum,
    }
}
