namespace WK.Radar.Biz
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>The government's rates (one record under company 0).</summary>
    public static class PropriedadesGovernoBiz
    {
        public static PropriedadesGoverno Le() => Repositorio.Le<PropriedadesGoverno>(0, 1) ?? new PropriedadesGoverno();
    }
}
