namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The parts of the values the company's employees are paid.</summary>
    public class ComposicaoValoresBiz : RadarBiz
    {
        public ComposicaoValoresBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<ComposicaoValores> Busca() => Lista<ComposicaoValores>();

        /// <summary>Stores the part of an employee of the company (a new one, id 0, gets its id).</summary>
        public void Grava(ref ComposicaoValores composicao)
        {
            if (string.IsNullOrWhiteSpace(composicao.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (Le<Funcionario>(composicao.IdFuncionario) == null)
                throw new WKConsistenciaException(string.Format("Empregado {0} não encontrado.", composicao.IdFuncionario));
            if (composicao.Id == 0)
                composicao.Id = NovoId<ComposicaoValores>();
            Grava(composicao.Id, composicao);
            composicao = Le<ComposicaoValores>(composicao.Id);
        }
    }
}
