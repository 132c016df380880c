namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Folha.Objetos.Beneficios;
    using WK.Radar.Objetos;

    /// <summary>The benefits the employees hold and what their calculations gave.</summary>
    public class BeneficioFuncionarioBiz : RadarBiz
    {
        public BeneficioFuncionarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public BeneficioFuncionario[] Busca(uint idFuncionario) => Lista<BeneficioFuncionario>().Where(b => b.IdFuncionario == idFuncionario).ToArray();

        /// <summary>The additions/deductions to the employee's benefit in the days given.</summary>
        public AcrescimoBeneficio[] BuscaAcrescimos(uint idFuncionario, ushort idBeneficio, System.DateTime inicio, System.DateTime fim)
            => Lista<AcrescimoBeneficio>().Where(a => a.IdFuncionario == idFuncionario && a.IdBeneficio == idBeneficio && a.Data.Date >= inicio.Date && a.Data.Date <= fim.Date).ToArray();

        /// <summary>What the calculation gave (null: it gave nothing yet).</summary>
        public BeneficioCalculado LeCalculado(CalculoBeneficio calculo) => calculo == null ? null : Le<BeneficioCalculado>(calculo.Id);

        public void GravaCalculado(BeneficioCalculado calculado) => Grava(calculado.Id, calculado);

        public void ExcluiCalculado(int idCalculo) => Exclui<BeneficioCalculado>(idCalculo);
    }
}
