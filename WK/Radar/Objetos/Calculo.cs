namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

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

        public TipoSituacaoCalculo TipoSituacaoCalculo { get; set; }

        /// <summary>The payroll's last day and its payment day.</summary>
        public DateTime FinalFolha { get; set; }

        public DateTime Pagamento { get; set; }

        /// <summary>The branches calculated; none for all.</summary>
        public List<ushort> Filiais { get; set; } = new List<ushort>();

        public List<ushort> Convocacoes { get; set; } = new List<ushort>();

        /// <summary>The pay items' values the run calculated.</summary>
        public List<ValorCalculo> Valores { get; set; } = new List<ValorCalculo>();

        /// <summary>The named properties' texts (enums by their descriptions) joined by the separator.</summary>
        public string ToString(string separador, params string[] propriedades)
        {
            return string.Join(" " + separador + " ", propriedades.Select(p =>
            {
                var valor = GetType().GetProperty(p).GetValue(this);
                return valor is Enum ? ((Enum) valor).GetDescricao() : Convert.ToString(valor);
            }));
        }

        public DateTime DataOcorrencia { get; set; }

        public DateTime DataEfeito { get; set; }

        public string Descricao { get; set; }

        public override string ToString() => string.Format("{0} de {1}", TipoFolha.GetDescricao(), Competencia);

        /// <summary>The weekly kinds of payroll (none here).</summary>
        public static TipoFolha FolhasSemanais => TipoFolha.Nenhum;

        /// <summary>The fortnightly kinds of payroll (none here).</summary>
        public static TipoFolha FolhasQuinzenais => TipoFolha.Nenhum;
    }
}
