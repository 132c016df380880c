namespace WK.Radar.Folha.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's types of medical certificates.</summary>
    public class AtestadoBiz : AtestadosBiz<Atestado>
    {
        public AtestadoBiz(Empresa empresa) : base(empresa)
        {
        }
    }
}
