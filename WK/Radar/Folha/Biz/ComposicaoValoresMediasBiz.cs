namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The payroll items that make up the averages of the company's employees, stored per employee.</summary>
    public class ComposicaoValoresMediasBiz : RadarBiz
    {
        public ComposicaoValoresMediasBiz(Empresa empresa) : base(empresa)
        {
        }

        public ComposicaoValMediasFuncionario[] Busca() => Lista<ComposicaoValMediasFuncionario>().ToArray();

        /// <summary>Stores the employee's items (each item once) in place of those stored.</summary>
        public void Grava(ref ComposicaoValMediasFuncionario composicao)
        {
            var itens = composicao.ComposicaoValMedias.GroupBy(c => c.Id).Select(g => g.First()).ToList();
            composicao.ComposicaoValMedias = itens;
            Grava((int) composicao.IdFuncionario, composicao);
            composicao = Le<ComposicaoValMediasFuncionario>((int) composicao.IdFuncionario);
        }

        /// <summary>Deletes the item of the employee's; an employee left with none is deleted.</summary>
        public void Exclui(uint idFuncionario, ushort idEvento)
        {
            var composicao = Le<ComposicaoValMediasFuncionario>((int) idFuncionario);
            if (composicao == null)
                return;
            composicao.ComposicaoValMedias.RemoveAll(c => c.Id == idEvento);
            if (composicao.ComposicaoValMedias.Count == 0)
                Exclui<ComposicaoValMediasFuncionario>((int) idFuncionario);
            else
                Grava((int) idFuncionario, composicao);
        }
    }
}
