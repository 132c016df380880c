namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>Opens companies for programs without a window.</summary>
    public class EmpresaBiz : RadarBiz
    {
        public EmpresaBiz() : base(null)
        {
        }

        /// <summary>The company of that name opened for the module, or null when there is none.</summary>
        public AbreEmpresaResult Criar(string nomeEmpresa, Modulo modulo)
        {
            var empresa = RadarInstance.GetEmpresas().FirstOrDefault(e => e.Nome == nomeEmpresa);
            return empresa == null ? null : new AbreEmpresaResult(empresa, modulo);
        }
    }
}
