namespace WK.Radar.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's calculations.</summary>
    public class CalculoBiz : RadarBiz
    {
        public CalculoBiz(Empresa empresa) : base(empresa)
        {
        }

        public Calculo Le(int id) => Le<Calculo>(id);
    }
}
