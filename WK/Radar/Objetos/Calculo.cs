namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>A calculation of the company: its payroll month and kind, the days its time keeping and payroll cover, its branches.</summary>
    public class Calculo
    {
        public int Id { get; set; }

        public DateTime InicioPonto { get; set; }

        public DateTime FinalPonto { get; set; }

        /// <summary>The payroll month calculated (a supplementary payroll's: the month it refers to).</summary>
        public Competencia Competencia { get; set; }

        /// <summary>The month the calculation is opened in.</summary>
        public Competencia CompetenciaCalculo { get; set; }

        /// <summary>The month whose tables (items, rates) the calculation reads.</summary>
        public Competencia CompetenciaTabela => Competencia;

        /// <summary>The month by which calculations of one payroll month are numbered.</summary>
        public Competencia CompetenciaSequencia => CompetenciaCalculo;

        public int Sequencia { get; set; }

        public TipoFolha TipoFolha { get; set; }

        public TipoFolhaGerada TipoFolhaGerada { get; set; }

        public TipoMotivoComplementar TipoMotivoComplementar { get; set; }

        public DateTime InicioFolha { get; set; }

        public DateTime FinalFolha { get; set; }

        public DateTime Pagamento { get; set; }

        public List<ushort> Filiais { get; set; } = new List<ushort>();

        public DateTime DataOcorrencia { get; set; }

        public DateTime DataEfeito { get; set; }

        public string Descricao { get; set; }

        public override string ToString() => string.Format("{0} de {1}", TipoFolha.GetDescricao(), Competencia);
    }
}
