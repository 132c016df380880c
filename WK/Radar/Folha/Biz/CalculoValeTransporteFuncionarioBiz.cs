namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The employees' transport-voucher records of the company's calculations.</summary>
    public class CalculoValeTransporteFuncionarioBiz : RadarBiz
    {
        public CalculoValeTransporteFuncionarioBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The calculation's employee records.</summary>
        public CalculoValeTransporteFuncionarioCollection Busca(CalculoValeTransporte calculo)
        {
            var colecao = new CalculoValeTransporteFuncionarioCollection();
            colecao.AddRange(Lista<CalculoValeTransporteFuncionario>().Where(c => c.IdCalculoValeTransporte == calculo.Id));
            return colecao;
        }

        /// <summary>One collection per calculation in the months (and among the calculations, where the filter names some).</summary>
        public CalculoValeTransporteFuncionarioCollection[] Busca(CalculoValeTransporteFuncionarioFiltro filtro)
        {
            return Lista<CalculoValeTransporteFuncionario>()
                .Where(c => c.MesAno.CompareTo(filtro.MesAnoInicial) >= 0 && c.MesAno.CompareTo(filtro.MesAnoFinal) <= 0)
                .Where(c => filtro.IdsCalculoValeTransporte.Count == 0 || filtro.IdsCalculoValeTransporte.Contains(c.IdCalculoValeTransporte))
                .GroupBy(c => c.IdCalculoValeTransporte)
                .Select(g =>
                {
                    var colecao = new CalculoValeTransporteFuncionarioCollection();
                    colecao.AddRange(g);
                    return colecao;
                }).ToArray();
        }

        /// <summary>Stores each employee record (a new one gets its id).</summary>
        public void Grava(ref CalculoValeTransporteFuncionarioCollection colecao)
        {
            foreach (var calculo in colecao)
            {
                if (calculo.Id == 0)
                    calculo.Id = NovoId<CalculoValeTransporteFuncionario>();
                Grava(calculo.Id, calculo);
            }
        }
    }
}
