namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A calculation of the company, with the days its time keeping covers.</summary>
    public class Calculo
    {
        public int Id { get; set; }

        public DateTime InicioPonto { get; set; }

        public DateTime FinalPonto { get; set; }

        /// <summary>The payroll month calculated.</summary>
        public MesAno Competencia { get; set; }

        public TipoFolha TipoFolha { get; set; }

        public TipoMotivoComplementar TipoMotivoComplementar { get; set; }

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
    }
}
