namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The payroll data of a calendar year that the DIRF reports.</summary>
    public class ContextoDIRF : RadarBiz
    {
        private readonly ushort ano;

        public ContextoDIRF(Empresa empresa, ushort ano, uint idResponsavel) : base(empresa)
        {
            this.ano = ano;
        }

        /// <summary>The year's profit-sharing amounts already paid to the employee in the payroll.</summary>
        public DistribuicaoLucrosValor[] GetValoresDistribuicaoLucrosFolha(uint idFuncionario)
        {
            return Lista<ValorDistribuicaoLucrosFolha>()
                .Where(v => v.IdFuncionario == idFuncionario && v.MesAno.Ano == ano)
                .OrderBy(v => v.MesAno)
                .Select(v => new DistribuicaoLucrosValor { MesAno = v.MesAno, Valor = v.Valor, TipoValor = TipoDistribuicaoValor.Folha })
                .ToArray();
        }
    }
}
