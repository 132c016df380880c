namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>Base of the Biz classes: the company they work on; disposing releases nothing.</summary>
    public abstract class BaseBiz : System.IDisposable
    {
        public Empresa Empresa { get; set; }

        public virtual void Dispose()
        {
        }

        /// <summary>The company database's properties (blank where none are recorded).</summary>
        public static PropriedadesRH LePropriedadesRH(Empresa empresa)
        {
            return Repositorio.Lista<PropriedadesRH>(empresa.Id).FirstOrDefault() ?? new PropriedadesRH();
        }
    }
}
