namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>One item of a scheduled entry: an employee, a pay item and its reference and value.</summary>
    public class EvtoProgramado
    {
        public uint IdFuncionario { get; set; }

        public ushort IdEvento { get; set; }

        public ushort IdCentroCusto { get; set; }

        public decimal ValorReferencia { get; set; }

        public decimal ValorCalculo { get; set; }

        public bool SaldoRescisao { get; set; }

        public string Observacao { get; set; } = string.Empty;

        public TipoTratamentoRedundancia TipoTratamentoRedundancia { get; set; }

        public List<EvtoProgramadoData> Valores { get; set; } = new List<EvtoProgramadoData>();

        /// <summary>Values were given date by date.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool TemValores => Valores.Count > 0;

        public EvtoProgramadoData[] GetValores() => Valores.Count == 0 ? null : Valores.ToArray();

        /// <summary>Keeps the dated values; the reference becomes their sum.</summary>
        public void SetValores(EvtoProgramadoData[] valores)
        {
            Valores = (valores ?? new EvtoProgramadoData[0]).Where(v => v.Valor != 0).ToList();
            if (Valores.Count > 0)
                ValorReferencia = Valores.Sum(v => v.Valor);
        }
    }
}
