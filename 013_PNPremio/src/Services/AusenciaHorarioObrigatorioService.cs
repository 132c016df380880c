/*
 * Finds, for one day, the countable punch marks that fall inside each shift's mandatory window,
 * giving one FaltaAusencia per mark per matching shift. The window starts at the shift's
 * AposInicio plus a tolerance chosen by the schedule's marking type and ends at its AntesFim.
 */
namespace PNPremio.Services
{
    using System;
    using System.Collections.Generic;
    using PNPremio.Domain;
    using WK;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    internal class AusenciaHorarioObrigatorioService
    {
        public IEnumerable<FaltaAusencia> ApuraFaltas(IEnumerable<Marcacao> marcacoesDoDia, Horario horario, DateTime data)
        {
            var toleranciaHorario = GetTempoTolerancia(horario);
            IList<FaltaAusencia> faltas = new List<FaltaAusencia>();
            foreach (var turno in horario.GetTurnosHorario())
            {
                // Example: AposInicio 09:00 with 10 minutes tolerance and AntesFim 17:00 give a
                // window from 09:11 to 16:59 on that day.
                DateTime inicioExigenciaHorario = data.Add(turno.AposInicio.ToTimeSpan() + toleranciaHorario).AddMinutes(1);
                DateTime terminoTolerancia = data.Add(turno.AntesFim.ToTimeSpan()).AddMinutes(-1);

                foreach (var marcacaoDoDia in marcacoesDoDia)
                {
                    // Shifts are checked independently, so a mark inside two shifts' windows is
                    // counted twice.
                    if (marcacaoDoDia.EhMarcacaoApuravel && DateTimeHelper.DataHoraNoPeriodo(marcacaoDoDia.Data, inicioExigenciaHorario, terminoTolerancia))
                    {
                        faltas.Add(new FaltaAusencia(marcacaoDoDia));
                    }
                }
            }

            return faltas;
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
                // Marking types not listed get no tolerance.
                default:
                    return TimeSpan.Zero;
            }
        }
    }
}
