namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System.Collections.Generic;

    /// <summary>A benefit an employee holds, in one of its plans, for himself and the dependants named.</summary>
    public class BeneficioFuncionario
    {
        public int Id { get; set; }

        public uint IdFuncionario { get; set; }

        public ushort IdBeneficio { get; set; }

        public ushort IdPlano { get; set; }

        public List<uint> Dependentes { get; set; } = new List<uint>();
    }
}
