namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A union's dues of a year: which employees authorised the deduction.</summary>
    public class ContribuicaoSindical
    {
        public uint Id { get; set; }

        public ushort Ano { get; set; }

        public ushort IdSindicato { get; set; }

        public bool Excluido { get; set; }

        public List<ContribuicaoSindicalEmpregado> Autorizacoes { get; set; } = new List<ContribuicaoSindicalEmpregado>();

        public ContribuicaoSindicalEmpregado[] GetContribuicoes() => Autorizacoes.ToArray();

        public void SetAutorizacoes(IEnumerable<ContribuicaoSindicalEmpregado> autorizacoes) => Autorizacoes = autorizacoes.ToList();

        [Newtonsoft.Json.JsonIgnore]
        public uint[] IdsFuncionarios => Autorizacoes.Select(a => a.IdFuncionario).ToArray();

        /// <summary>Whether any of these employees is listed.</summary>
        public bool TemFuncionarios(uint[] ids) => Autorizacoes.Any(a => ids.Contains(a.IdFuncionario));

        /// <summary>A contribution saved is equal to another copy of it (the same Id), as the one Existe reads.</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (Id != 0 && obj is ContribuicaoSindical outra && outra.Id == Id);

        public override int GetHashCode() => (int) Id;

        /// <summary>An employee and whether the deduction was authorised.</summary>
        public class ContribuicaoSindicalEmpregado
        {
            public ContribuicaoSindicalEmpregado()
            {
            }

            public ContribuicaoSindicalEmpregado(uint idFuncionario, bool autorizado)
            {
                IdFuncionario = idFuncionario;
                Autorizado = autorizado;
            }

            public uint IdFuncionario { get; set; }

            public bool Autorizado { get; set; }
        }
    }
}
