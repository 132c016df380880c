namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The dependants of the company's employees.</summary>
    public class DependenteBiz : RadarBiz
    {
        public DependenteBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Dependente> Busca() => Lista<Dependente>();

        /// <summary>Stores the dependant of an employee of the company (a new one, id 0, gets its id).</summary>
        public void Grava(ref Dependente dependente)
        {
            if (string.IsNullOrWhiteSpace(dependente.Nome))
                throw new WKConsistenciaException("O nome do dependente deve ser informado.");
            if (Le<Funcionario>(dependente.IdFuncionario) == null)
                throw new WKConsistenciaException(string.Format("Empregado {0} não encontrado.", dependente.IdFuncionario));
            if (dependente.Id == 0)
                dependente.Id = NovoId<Dependente>();
            Grava(dependente.Id, dependente);
            dependente = Le<Dependente>(dependente.Id);
        }
    }
}
