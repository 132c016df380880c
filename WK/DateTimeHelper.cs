namespace WK
{
    using System;
    using System.Linq;

    public static class DateTimeHelper
    {
        /// <summary>The present moment, as every rule reads it.</summary>
        public static DateTime Now => DateTime.Now;

        /// <summary>Now to the second, as eSocial records times.</summary>
        public static DateTime NoweSocial { get { var agora = Now; return agora.AddTicks(-(agora.Ticks % TimeSpan.TicksPerSecond)); } }

        public static DateTime Today => Now.Date;

        public static DateTime MontaData(int ano, int mes, int dia) => new DateTime(ano, mes, dia);

        /// <summary>The age in whole years on the date (0 without a birth date).</summary>
        public static int GetIdade(DateTime? nascimento, DateTime data)
        {
            if (nascimento == null || nascimento.Value == DateTime.MinValue)
                return 0;
            int idade = data.Year - nascimento.Value.Year;
            return data.Date < nascimento.Value.Date.AddYears(idade) ? idade - 1 : idade;
        }

        /// <summary>Whether the moment lies between the two moments, both ends included.</summary>
        public static bool DataHoraNoPeriodo(DateTime dataHora, DateTime inicio, DateTime fim)
        {
            return dataHora >= inicio && dataHora <= fim;
        }

        /// <summary>A date never set (DateTime.MinValue).</summary>
        public static bool EhDataZerada(this DateTime data) => data == DateTime.MinValue;

        /// <summary>Whether the days from inicio to fim share a day with those from outroInicio to outroFim (both ends included).</summary>
        public static bool TemInterseccaoPeriodo(this DateTime inicio, DateTime fim, DateTime outroInicio, DateTime outroFim)
        {
            return inicio.Date <= outroFim.Date && outroInicio.Date <= fim.Date;
        }

        /// <summary>Whether the day lies between the two days, both ends included; the times are ignored.</summary>
        /// <summary>Whether the period lies within the other (with inclusivo, touching its ends counts).</summary>
        public static bool PeriodoContidoEmOutroPeriodo(DateTime inicio, DateTime fim, DateTime inicioOutro, DateTime fimOutro, bool inclusivo)
        {
            return inclusivo ? inicio.Date >= inicioOutro.Date && fim.Date <= fimOutro.Date : inicio.Date > inicioOutro.Date && fim.Date < fimOutro.Date;
        }

        public static bool DataNoPeriodo(DateTime data, DateTime inicio, DateTime fim)
        {
            return data.Date >= inicio.Date && data.Date <= fim.Date;
        }

        /// <summary>The first day from the given one (itself included) that falls on the week day.</summary>
        /// <summary>The days from one date to the other (negative when the second comes first).</summary>
        public static double DiasDiferenca(DateTime inicio, DateTime fim) => (fim.Date - inicio.Date).TotalDays;

        /// <summary>Whether all the dates fall in one month of one year.</summary>
        public static bool MesmoMesAno(DateTime[] datas) => datas.Select(d => d.Year * 12 + d.Month).Distinct().Count() <= 1;

        public static DateTime LocalizaDiaSemanaSeguinte(DateTime data, DayOfWeek diaSemana)
        {
            return data.Date.AddDays(((int) diaSemana - (int) data.DayOfWeek + 7) % 7);
        }
    }
}
