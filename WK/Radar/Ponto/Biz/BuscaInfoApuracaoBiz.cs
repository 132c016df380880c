namespace WK.Radar.Ponto.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    /// <summary>What computing an employee's days reads: punches, schedules and hour-bank movements of the period.</summary>
    public class BuscaInfoApuracaoBiz : RadarBiz
    {
        private DateTime inicioPeriodo;
        private DateTime finalPeriodo;
        private List<Marcacao> marcacoesPeriodo;

        public BuscaInfoApuracaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The days being computed; the period's punches are read once, on first use.</summary>
        public void SetPeriodoApuracao(DateTime inicio, DateTime final)
        {
            inicioPeriodo = inicio;
            finalPeriodo = final;
            marcacoesPeriodo = null;
        }

        /// <summary>The source's movements from the first day to the last, in date order.</summary>
        public ICollection<MovimentoBancoDeHoras> GetMovimentosBH(ICalculoBhDataSource dataSource, DateTime inicio, DateTime final)
        {
            return dataSource.GetMovimentos()
                .Where(m => DateTimeHelper.DataNoPeriodo(m.Data, inicio, final))
                .OrderBy(m => m.Data)
                .ToList();
        }

        /// <summary>The employee's punches on the day, in time order.</summary>
        public IEnumerable<Marcacao> GetMarcacoesDoDia(Funcionario funcionario, DateTime data)
        {
            if (marcacoesPeriodo == null)
                marcacoesPeriodo = Lista<Marcacao>().Where(m => DateTimeHelper.DataNoPeriodo(m.Data, inicioPeriodo, finalPeriodo)).ToList();
            return marcacoesPeriodo.Where(m => m.IdFuncionario == funcionario.Id && m.Data.Date == data.Date).OrderBy(m => m.Data).ToList();
        }

        /// <summary>The schedule the employee follows on the day, or null when none is set by then.</summary>
        public HorarioApuracao GetHorarioApuracao(Funcionario funcionario, DateTime data)
        {
            var horarioFuncionario = Lista<HorarioFuncionario>()
                .Where(h => h.IdFuncionario == funcionario.Id && h.Inicio.Date <= data.Date)
                .OrderBy(h => h.Inicio)
                .LastOrDefault();
            return horarioFuncionario == null ? null : new HorarioApuracao { Horario = Le<Horario>(horarioFuncionario.IdHorario), InicioPeriodoMarcacoes = data.Date, FimPeriodoMarcacoes = data.Date.AddDays(1).AddTicks(-1) };
        }
    }
}
