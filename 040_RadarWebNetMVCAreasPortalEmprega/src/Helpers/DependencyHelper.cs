using System;
using WK.Radar;

namespace RadarWebNetMVC.Helpers
{
    /// <summary>Opens a company by name and builds its Biz classes.</summary>
    public static class DependencyHelper
    {
        public static AbreEmpresaResult GetAbreEmpresaResultInstance(string empresa)
        {
            return new AbreEmpresaResult(empresa, 0xffff, false, false);
        }

        public static T GetInstance<T>(AbreEmpresaResult result)
        {
            return (T)Activator.CreateInstance(typeof(T), (WK.Radar.Objetos.Empresa) result);
        }
    }
}
