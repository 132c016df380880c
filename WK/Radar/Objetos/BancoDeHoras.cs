/*
 * An hour bank's settings: its limits, the situations its hours go to, the employees it reaches,
 * and how long each settlement period lasts. CalculaPeriodo finds, for any day, the period counted
 * in blocks of Meses months from Inicio, cut short by a dismissal that falls inside it.
 */
namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>An hour bank, settled every Meses months counted from Inicio.</summary>
    public class BancoDeHoras
    {
        public ushort Id { get; set; }

        public string Descricao { get; set; }

        public DateTime Inicio { get; set; }

        /// <summary>
        /// Starts at one month; CalculaPeriodo treats any value below one as one.
        /// </summary>
        public int Meses { get; set; } = 1;

        public ushort Codigo { get; set; }

        /// <summary>The base date the periods count from: Inicio.</summary>
        [JsonIgnore]
        public DateTime DataBase
        {
            get { return Inicio; }
            set { Inicio = value; }
        }

        /// <summary>The unit of LimitePeriodo; the two give Meses when the bank is stored.</summary>
        public TipoPeriodoBancoDeHoras TipoPeriodo { get; set; }

        public ushort LimitePeriodo { get; set; }

        public Hora LimiteHorasPositivasDiaNormal { get; set; }

        public Hora LimiteHorasPositivasDiaNaoTrabalhado { get; set; }

        public Hora LimiteHorasPositivasSemana { get; set; }

        public Hora LimiteHorasPositivasMes { get; set; }

        public Hora LimiteHorasNegativasDiaNormal { get; set; }

        public Hora LimiteHorasNegativasSemana { get; set; }

        public Hora LimiteHorasNegativasMes { get; set; }

        public Hora LimiteSaldoPositivoFimPeriodoPonto { get; set; }

        public Hora LimiteSaldoNegativoFimPeriodoPonto { get; set; }

        public bool LevarExcedenteGeralParaFolhaMensalmente { get; set; }

        public bool LevarLimiteGeralParaFolhaMensalmente { get; set; }

        public bool PriorizarCompensacaoSaldoNegativo { get; set; }

        public ushort IdSituacaoAdicionalNoturnoBH { get; set; }

        public ushort IdSituacaoHorasExtraordinariasTrabalhadas { get; set; }

        public ushort IdSituacaoHorasExtraordinariasCompensadas { get; set; }

        public ushort IdSituacaoHorasSaldoAnterioreSocial { get; set; }

        public ushort IdSituacaoHorasNegativasSaldoAnterioreSocial { get; set; }

        public ushort IdSituacaoSaldoPositivo { get; set; }

        public ushort IdSituacaoSaldoNegativo { get; set; }

        public TipoLimiteSaldoBancoDeHoras TipoLimiteSaldoBancoDeHoras { get; set; }

        public List<ItemSituacaoBancoDeHoras> Situacoes { get; set; } = new List<ItemSituacaoBancoDeHoras>();

        public List<IntervaloSaldo> IntervalosSaldo { get; set; } = new List<IntervaloSaldo>();

        public IncidenciaBancoDeHoras IncidenciaBanco { get; set; } = new IncidenciaBancoDeHoras();

        /// <summary>The settlement period holding the day; a dismissal within it ends it there.</summary>
        public void CalculaPeriodo(DateTime data, DateTime? demissao, out DateTime inicio, out DateTime fim)
        {
            int meses = Math.Max(Meses, 1);
            // Counts whole months from Inicio to the day, then subtracts one when the day of the
            // month has not yet reached Inicio's.
            int decorridos = (data.Year - Inicio.Year) * 12 + data.Month - Inicio.Month;
            if (data.Day < Inicio.Day)
                decorridos--;
            // Floor keeps days before Inicio in earlier periods: decorridos -1 with Meses 3 gives
            // -3 months, where integer division would give 0. For example, take Inicio on day 15
            // of month M, Meses 3, and data on day 10 of month M+4. decorridos is 4 less 1, which
            // is 3, so inicio is day 15 of M+3 and fim is day 14 of M+6.
            inicio = Inicio.Date.AddMonths((int) Math.Floor(decorridos / (double) meses) * meses);
            fim = inicio.AddMonths(meses).AddDays(-1);
            // A dismissal from inicio up to the day before fim becomes the period's last day; a
            // dismissal on fim already ends the period.
            if (demissao.HasValue && demissao.Value.Date >= inicio && demissao.Value.Date < fim)
                fim = demissao.Value.Date;
        }
    }
}
