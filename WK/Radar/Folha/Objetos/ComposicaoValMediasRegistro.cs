namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>An employee (Id, code, name) with the payroll items that make up his averages, as the screen lists and edits him.</summary>
    public class ComposicaoValMediasRegistro
    {
        public uint Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public List<ComposicaoValMedia> ComposicaoValMedias { get; set; } = new List<ComposicaoValMedia>();

        public void CarregaFuncionario(FuncionarioSimplificado funcionario)
        {
            Id = funcionario.Id;
            Codigo = funcionario.Codigo;
            Nome = funcionario.Nome;
        }
    }
}
