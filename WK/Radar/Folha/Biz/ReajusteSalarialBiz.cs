namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The employees' salary adjustments.</summary>
    public class ReajusteSalarialBiz : RadarBiz
    {
        public ReajusteSalarialBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Records the adjustment from the initial salaries to the movement's: the salaries without an adjustment code
        /// get this one's, and the movement and the employee's salaries are stored with it.
        /// </summary>
        public void Grava(ref FuncionarioMovimento movimento, Salario[] iniciais, Salario[] salarios)
        {
            int id = NovoId<ReajusteSalarial>();
            var codigo = new ChaveComposta(new MesAno(DateTime.Today), (uint) id);
            foreach (var salario in salarios.Where(s => s.CodigoReajusteSalarial == ChaveComposta.MinValue))
                salario.CodigoReajusteSalarial = codigo;
            Grava(id, new ReajusteSalarial { Id = id, Codigo = codigo, IdFuncionario = movimento.IdFuncionario, Data = DateTime.Today, SalariosAnteriores = iniciais.ToList(), Salarios = salarios.ToList() });

            movimento.SetSalarios(salarios);
            Grava((int) movimento.Id, movimento);
            var funcionario = Le<Funcionario>((int) movimento.IdFuncionario);
            if (funcionario?.InformacaoAdicionalFolha != null)
            {
                funcionario.InformacaoAdicionalFolha.Salarios = salarios.ToList();
                Grava(funcionario.Id, funcionario);
            }
            movimento = Le<FuncionarioMovimento>((int) movimento.Id);
        }
    }
}
