namespace WK.Radar.Folha.Objetos
{
    using System;
    using WK.Radar.Objetos;
    using System.Collections.Generic;

    /// <summary>An employee's occupational health certificate and the exams it holds.</summary>
    public class ASO
    {
        public int Id { get; set; }

        public int IdFuncionario { get; set; }

        public DateTime Data { get; set; }

        public DateTime Validade { get; set; }

        public TipoAtestadoExame Tipo { get; set; }

        public List<ExameASO> Exames { get; set; } = new List<ExameASO>();
    }
}
