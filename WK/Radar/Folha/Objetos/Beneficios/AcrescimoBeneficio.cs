namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System;

    /// <summary>An addition (positive) or deduction (negative) to an employee's benefit on a day.</summary>
    public class AcrescimoBeneficio
    {
        public int Id { get; set; }

        public uint IdFuncionario { get; set; }

        public ushort IdBeneficio { get; set; }

        public DateTime Data { get; set; }

        public string Descricao { get; set; }

        public decimal Valor { get; set; }
    }
}
