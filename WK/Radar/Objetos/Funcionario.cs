namespace WK.Radar.Objetos
{
    using System;

    /// <summary>An employee of the company.</summary>
    public class Funcionario
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdDepartamento { get; set; }

        public ushort IdCargo { get; set; }

        public ushort IdCentroCusto { get; set; }

        public ushort IdSindicato { get; set; }

        public DateTime? DataDemissao { get; set; }

        public string Email { get; set; }

        public string EmailCorporativo { get; set; }

        /// <summary>Not dismissed by the day.</summary>
        public bool EstaAtivo(DateTime data) => DataDemissao == null || DataDemissao.Value.Date >= data.Date;
    }
}
