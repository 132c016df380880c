namespace WK.Radar
{
    using System.Linq;

    /// <summary>The sessions that programs without a window open on companies.</summary>
    public static class RadarInterop
    {
        /// <summary>The names (codes) of the database's companies that have the filter's module installed.</summary>
        public static string[] GetEmpresasInstaladas(FiltroEmpresas filtro)
        {
            return RadarInstance.GetEmpresas().Where(e => e.PossuiModulo(filtro.Modulo)).Select(e => e.Codigo.ToString()).ToArray();
        }

        public static void FinalizaSessao(AbreEmpresaResult empresa)
        {
            if (empresa != null)
                empresa.SessaoAberta = false;
        }
    }
}
