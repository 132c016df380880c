namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    /// <summary>
    /// The company's stored hour-bank movements, read once and handed out per employee. A computed
    /// day's hours are stored as its movements, so the employee's computed days add nothing beyond them.
    /// </summary>
    public class CachedApuracoesDataSource
    {
        private readonly Empresa empresa;
        private List<MovimentoBancoDeHoras> movimentos;

        public CachedApuracoesDataSource(Empresa empresa)
        {
            this.empresa = empresa;
        }

        public ICalculoBhDataSource GetMergedDataSource(Funcionario funcionario, IEnumerable<DiaApurado> diasApurados)
        {
            if (movimentos == null)
                movimentos = Repositorio.Lista<MovimentoBancoDeHoras>(empresa.Id);
            return new CalculoBhDataSource(movimentos.Where(m => m.IdFuncionario == funcionario.Id));
        }
    }
}
