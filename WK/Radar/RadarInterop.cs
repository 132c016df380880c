namespace WK.Radar
{
    using System.Linq;

    public static class RadarInterop
    {
        /// <summary>The names (codes) of the database's companies that have the filter's module installed.</summary>
        public static string[] GetEmpresasInstaladas(FiltroEmpresas filtro)
        {
            return RadarInstance.GetEmpresas().Where(e => e.PossuiModulo(filtro.Modulo)).Select(e => e.Codigo.ToString()).ToArray();
        }
    }
}
