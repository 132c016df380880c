namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using WK.Radar.eSocial;

    /// <summary>
    /// A work schedule: its shifts and the tolerances of each way of punching. Its own fields hold
    /// the latest entry of its dated history (Historicos); with no history, HistoricoInicial is the
    /// date the first entry will start on.
    /// </summary>
    public class Horario
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoHorarioSistema TipoHorarioSistema { get; set; }

        public TipoMarcacaoHorario TipoMarcacao { get; set; }

        public TipoDiaBaseApuracao TipoDiaBaseApuracao { get; set; }

        public bool Inativo { get; set; }

        public TimeSpan ToleranciaMaxExtrasFaltasFixo { get; set; }

        public TimeSpan ToleranciaMaxExtrasFaltasFlexivel { get; set; }

        public TimeSpan ToleranciaExtrasEntradaSaidaMov { get; set; }

        public TimeSpan ToleranciaFaltasEntradaSaidaMov { get; set; }

        public TimeSpan ToleranciaExtrasAliMov { get; set; }

        public TimeSpan ToleranciaFaltasAliMov { get; set; }

        public bool MoverEntradaSaidaSomenteAposTolerancia { get; set; }

        public bool MoverAlimentacaoSomenteAposTolerancia { get; set; }

        public List<TurnoHorario> Turnos { get; set; } = new List<TurnoHorario>();

        public TurnoHorario[] GetTurnosHorario() => Turnos.ToArray();

        /// <summary>The first shift's start, its end, the last shift's start and its end.</summary>
        [JsonIgnore]
        public Hora HoraInicio => Turnos.Count > 0 ? Turnos[0].HoraInicio : Hora.Zero;

        [JsonIgnore]
        public Hora Saida => Turnos.Count > 1 ? Turnos[0].AntesFim : Hora.Zero;

        [JsonIgnore]
        public Hora Retorno => Turnos.Count > 1 ? Turnos[Turnos.Count - 1].HoraInicio : Hora.Zero;

        [JsonIgnore]
        public Hora HoraTermino => Turnos.Count > 0 ? Turnos[Turnos.Count - 1].AntesFim : Hora.Zero;

        /// <summary>The hours of all shifts, start to end (the mandatory end where no end is kept; an end before the start is the next day's).</summary>
        [JsonIgnore]
        public Hora TotalHoras => Turnos.Aggregate(Hora.Zero, (total, t) =>
        {
            var fim = t.HoraFim.Valor == TimeSpan.Zero ? t.AntesFim : t.HoraFim;
            return total + (fim < t.HoraInicio ? fim + Hora.UM_DIA : fim) - t.HoraInicio;
        });

        [JsonIgnore]
        public string TotalHorasFormatado => TotalHoras.ToStringHorasMinutos();

        public List<HistoricoHorario> Historicos { get; set; } = new List<HistoricoHorario>();

        /// <summary>Stored entries taken out of the history since the schedule was shown.</summary>
        [JsonIgnore]
        public List<HistoricoHorario> Excluidos { get; set; } = new List<HistoricoHorario>();

        /// <summary>The start of the first entry while the schedule has none.</summary>
        public DateTime HistoricoInicial { get; set; } = DateTime.Today;

        [JsonIgnore]
        public DateTime InicioHistorico => Historicos.Count == 0 ? HistoricoInicial : Historicos.Min(h => h.Inicio);

        [JsonIgnore]
        public DateTime UltimoHistorico => Historicos.Count == 0 ? HistoricoInicial : Historicos.Max(h => h.Inicio);

        /// <summary>The entries by start, the first one marked as such.</summary>
        public IEnumerable<HistoricoHorario> GetHistoricos()
        {
            var historicos = Historicos.OrderBy(h => h.Inicio).ToList();
            for (int i = 0; i < historicos.Count; i++)
                historicos[i].EhHistoricoInicial = i == 0;
            return historicos;
        }

        /// <summary>The entry in force on the date (null before the first); with no history, one made of the schedule itself.</summary>
        public HistoricoHorario GetHistorico(DateTime data)
        {
            if (Historicos.Count == 0)
                return new HistoricoHorario(this);
            return GetHistoricos().LastOrDefault(h => h.Inicio <= data);
        }

        /// <summary>The entry in force just before the start.</summary>
        public HistoricoHorario GetHistoricoAnterior(DateTime inicio) => GetHistoricos().LastOrDefault(h => h.Inicio < inicio);

        /// <summary>Adds the entry, in place of the one with the same start.</summary>
        public void AdicionaHistorico(HistoricoHorario historico)
        {
            Historicos.RemoveAll(h => h.Inicio == historico.Inicio);
            Excluidos.RemoveAll(h => h.IdHistorico != 0 && h.IdHistorico == historico.IdHistorico);
            Historicos.Add(historico);
            Historicos.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
        }

        /// <summary>Empties the history; the stored entries go to Excluidos.</summary>
        public void LimpaHistoricos()
        {
            Excluidos.AddRange(Historicos.Where(h => h.IdHistorico != 0));
            Historicos.Clear();
        }

        /// <summary>Takes the entry's data as the schedule's own.</summary>
        public void AplicaHistorico(HistoricoHorario historico)
        {
            int id = Id;
            Copia(historico, this);
            Id = id;
        }

        /// <summary>After a save: the entries' eSocial operations were sent and the removed ones are gone.</summary>
        public void AjustaHistoricos()
        {
            foreach (var historico in Historicos)
                historico.OperacaoeSocial = TipoOperacaoEvento.Inclusao;
            Excluidos.Clear();
        }

        /// <summary>The code under which eSocial knows the schedule (its S-1050 entries).</summary>
        public static string GetCodigoeSocial(uint id) => "HOR" + id.ToString("D6");

        protected static void Copia(Horario de, Horario para)
        {
            para.Id = de.Id;
            para.Codigo = de.Codigo;
            para.Descricao = de.Descricao;
            para.TipoHorarioSistema = de.TipoHorarioSistema;
            para.TipoMarcacao = de.TipoMarcacao;
            para.TipoDiaBaseApuracao = de.TipoDiaBaseApuracao;
            para.Inativo = de.Inativo;
            para.ToleranciaMaxExtrasFaltasFixo = de.ToleranciaMaxExtrasFaltasFixo;
            para.ToleranciaMaxExtrasFaltasFlexivel = de.ToleranciaMaxExtrasFaltasFlexivel;
            para.ToleranciaExtrasEntradaSaidaMov = de.ToleranciaExtrasEntradaSaidaMov;
            para.ToleranciaFaltasEntradaSaidaMov = de.ToleranciaFaltasEntradaSaidaMov;
            para.ToleranciaExtrasAliMov = de.ToleranciaExtrasAliMov;
            para.ToleranciaFaltasAliMov = de.ToleranciaFaltasAliMov;
            para.MoverEntradaSaidaSomenteAposTolerancia = de.MoverEntradaSaidaSomenteAposTolerancia;
            para.MoverAlimentacaoSomenteAposTolerancia = de.MoverAlimentacaoSomenteAposTolerancia;
            para.Turnos = de.Turnos.Select(t => new TurnoHorario { HoraInicio = t.HoraInicio, AposInicio = t.AposInicio, AntesFim = t.AntesFim, HoraFim = t.HoraFim, PreAssinalarInicio = t.PreAssinalarInicio, PreAssinalarFim = t.PreAssinalarFim }).ToList();
        }
    }
}
