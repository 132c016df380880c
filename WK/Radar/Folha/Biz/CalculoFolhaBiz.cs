namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The company's payroll calculations: defining one (refused where one of the same kind, month and branches exists) and finding them.</summary>
    public class CalculoFolhaBiz : CalculoBiz
    {
        public CalculoFolhaBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The next number of a calculation opened in the month.</summary>
        public int BuscaSequenciaCalculo(Competencia competencia) => Lista<Calculo>().Count(c => c.CompetenciaSequencia == competencia) + 1;

        /// <summary>The message that a calculation like this one exists already; empty when none does.</summary>
        public string VerificaCalculoExistente(Calculo calculo)
        {
            var existente = Lista<Calculo>().FirstOrDefault(c => c.Id != calculo.Id && c.TipoFolha == calculo.TipoFolha && c.CompetenciaCalculo == calculo.CompetenciaCalculo
                && (calculo.TipoFolha != TipoFolha.FolhaComplementar || (c.Competencia == calculo.Competencia && c.TipoMotivoComplementar == calculo.TipoMotivoComplementar))
                && c.Filiais.Intersect(calculo.Filiais).Any());
            return existente == null ? string.Empty : string.Format("O cálculo {0} já existe para as filiais informadas.", existente);
        }

        public void Grava(ref Calculo calculo)
        {
            var mensagem = VerificaCalculoExistente(calculo);
            if (mensagem != string.Empty)
                throw new WKConsistenciaException(mensagem);
            if (calculo.Id == 0)
                calculo.Id = NovoId<Calculo>();
            Grava(calculo.Id, calculo);
            calculo = Le(calculo.Id);
        }

        public Calculo[] Busca(CalculoFiltro filtro)
        {
            var folhas = filtro.Funcionarios.Count == 0 ? null : Lista<FolhaFuncionario>().Where(f => filtro.Funcionarios.Contains(f.IdFuncionario)).Select(f => f.IdCalculo).ToList();
            return Lista<Calculo>().Where(c => (filtro.TipoFolha == null || c.TipoFolha == filtro.TipoFolha) && (filtro.TipoFolhaGerada == null || c.TipoFolhaGerada == filtro.TipoFolhaGerada)
                && (folhas == null || folhas.Contains(c.Id))).ToArray();
        }
    }
}
