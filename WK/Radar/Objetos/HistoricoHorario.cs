namespace WK.Radar.Objetos
{
    using System;
    using Newtonsoft.Json;
    using WK.Radar.eSocial;

    /// <summary>
    /// One dated entry of a schedule's history: the schedule's data in force from Inicio on. The
    /// first entry (the earliest start) holds the day base and marking type every later one keeps.
    /// </summary>
    public class HistoricoHorario : Horario, IHistoricoData, IHistoricoeSocial
    {
        public HistoricoHorario()
        {
        }

        /// <summary>A copy of the schedule's (or another entry's) data.</summary>
        public HistoricoHorario(Horario horario)
        {
            Copia(horario, this);
            if (horario is HistoricoHorario historico)
            {
                IdHistorico = historico.IdHistorico;
                Inicio = historico.Inicio;
                Observacao = historico.Observacao;
                OperacaoeSocial = historico.OperacaoeSocial;
                Excluido = historico.Excluido;
                EhHistoricoInicial = historico.EhHistoricoInicial;
            }
            else
            {
                Inicio = horario.HistoricoInicial;
                EhHistoricoInicial = true;
            }
        }

        public int IdHistorico { get; set; }

        public DateTime Inicio { get; set; }

        public string Observacao { get; set; }

        public TipoOperacaoEvento OperacaoeSocial { get; set; }

        /// <summary>Deleted in the history list; kept there until the list is confirmed.</summary>
        [JsonIgnore]
        public bool Excluido { get; set; }

        /// <summary>Whether this is the schedule's first entry (set by the schedule that holds it).</summary>
        [JsonIgnore]
        public bool EhHistoricoInicial { get; set; }

        /// <summary>The code under which eSocial knows the schedule, as this entry sends it.</summary>
        public string CodigoeSocial(int idFilial) => GetCodigoeSocial((uint) Id);
    }
}
