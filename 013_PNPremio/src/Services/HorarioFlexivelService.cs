/*
 * Collects, across the days of one period, the days on which a countable punch fell in a shift's
 * flexible window. It then groups those days into Saturday-bounded weeks and raises a fault for
 * each week with three or more of them. AdicionaDiaSeTeveUsoHorarioFlexivel must be called for
 * every day before ApuraFaltas, and the list it fills is the state the two share.
 */
namespace PNPremio.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PNPremio.Domain;
    using WK;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    internal class HorarioFlexivelService
    {
        /// <summary>
        /// Holds one entry per date, in the order days were added; ApuraFaltas treats the first and
        /// last entries as the earliest and latest dates.
        /// </summary>
        private readonly IList<DiaUsoHorarioFlexivel> diasUsoHorarioFlexivel;

        public HorarioFlexivelService()
        {
            this.diasUsoHorarioFlexivel = new List<DiaUsoHorarioFlexivel>();
        }

        public void AdicionaDiaSeTeveUsoHorarioFlexivel(IEnumerable<Marcacao> marcacoesDoDia, Horario horario, DateTime data)
        {
            TimeSpan toleranciaHorario = GetTempoTolerancia(horario);

            foreach (var turno in horario.GetTurnosHorario())
            {
                // Example: HoraInicio 08:00, 10 minutes tolerance and AposInicio 09:00 give a
                // window from 08:11 to 09:01.
                DateTime inicioExigenciaHorario = data.Add(turno.HoraInicio.ToTimeSpan() + toleranciaHorario).AddMinutes(1);
                DateTime terminoPeriodoOportunidadeUsoHorarioFlexivel = data.Add(turno.AposInicio.ToTimeSpan()).AddMinutes(1);
                foreach (var marcacaoDoDia in marcacoesDoDia)
                {
                    if (marcacaoDoDia.EhMarcacaoApuravel && DateTimeHelper.DataHoraNoPeriodo(marcacaoDoDia.Data, inicioExigenciaHorario, terminoPeriodoOportunidadeUsoHorarioFlexivel))
                    {
                        // Keeps only the first qualifying mark of a date, so several shifts or
                        // marks on one day still count as one use.
                        if (this.diasUsoHorarioFlexivel.All(dia => dia.Data.Date != data))
                        {
                            this.diasUsoHorarioFlexivel.Add(new DiaUsoHorarioFlexivel(data, marcacaoDoDia));
                        }
                    }
                }
            }
        }

        public IEnumerable<FaltaUsoHorarioFlexivel> ApuraFaltas()
        {
            if (!this.diasUsoHorarioFlexivel.Any())
            {
                return new FaltaUsoHorarioFlexivel[0];
            }

            IList<FaltaUsoHorarioFlexivel> faltas = new List<FaltaUsoHorarioFlexivel>();

            DateTime dataPrimeiroUsoHorarioFlexivelNaSemana = this.diasUsoHorarioFlexivel.First().Data;
            DateTime dataUltimoDiaUsadoHorarioFlexivelNoPeriodo = this.diasUsoHorarioFlexivel.Last().Data;
            // The loop stops once the week start reaches the last use day, since that single day
            // alone can never reach three uses.
            while (dataPrimeiroUsoHorarioFlexivelNaSemana < dataUltimoDiaUsadoHorarioFlexivelNoPeriodo)
            {
                ICollection<DiaUsoHorarioFlexivel> diasUsoHorarioFlexivelNaSemana = this.GetUsosHorarioFlexivelNaSemana(dataPrimeiroUsoHorarioFlexivelNaSemana);
                if (DeveGerarFalta(diasUsoHorarioFlexivelNaSemana))
                {
                    // Only the first three days of the week go into the fault; e.g. uses from
                    // Monday to Thursday make a fault from Monday, Tuesday and Wednesday, and the
                    // search restarts on Thursday.
                    IEnumerable<Marcacao> marcacoesFalta = diasUsoHorarioFlexivelNaSemana.Take(3).Select(x => x.MarcacaoUsoHorarioFlexivel);
                    faltas.Add(new FaltaUsoHorarioFlexivel(marcacoesFalta));

                    // deve buscar a segunda semana a partir da última falta gerada
                    dataPrimeiroUsoHorarioFlexivelNaSemana = marcacoesFalta.Last().Data.AddDays(1);
                }
                else
                {
                    // With no fault, the week start moves to the next recorded use day after the
                    // current start.
                    dataPrimeiroUsoHorarioFlexivelNaSemana = this.diasUsoHorarioFlexivel.First(x => x.Data > dataPrimeiroUsoHorarioFlexivelNaSemana).Data;
                }
            }

            return faltas;
        }

        private static bool DeveGerarFalta(ICollection<DiaUsoHorarioFlexivel> diasUsoHorarioFlexivelNaSemana)
        {
            return diasUsoHorarioFlexivelNaSemana.Count > 2;
        }

        private ICollection<DiaUsoHorarioFlexivel> GetUsosHorarioFlexivelNaSemana(DateTime dataPrimeiroUsoNaSemana)
        {
            // The week runs from the first use day to the Saturday date the helper returns.
            DateTime fimDaSemana = DateTimeHelper.LocalizaDiaSemanaSeguinte(dataPrimeiroUsoNaSemana, DayOfWeek.Saturday);

            return this.diasUsoHorarioFlexivel.Where(marcacao => DateTimeHelper.DataNoPeriodo(marcacao.Data, dataPrimeiroUsoNaSemana, fimDaSemana))
                .ToList();
        }

        private static TimeSpan GetTempoTolerancia(Horario horario)
        {
            switch (horario.TipoMarcacao)
            {
                case TipoMarcacaoHorario.Fixo:
                    return horario.ToleranciaMaxExtrasFaltasFixo;
                case TipoMarcacaoHorario.Flexivel:
                    return horario.ToleranciaMaxExtrasFaltasFlexivel;
                case TipoMarcacaoHorario.MovimentoEntrada:
                case TipoMarcacaoHorario.MovimentoSaida:
                    return horario.ToleranciaFaltasEntradaSaidaMov;
                default:
                    return TimeSpan.Zero;
            }
        }
    }
}
