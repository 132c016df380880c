namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>An employee's payroll sheet in a calculation: its items and the totals they make.</summary>
    public class FolhaFuncionario
    {
        public int Id { get; set; }

        public uint IdFuncionario { get; set; }

        public int IdCalculo { get; set; }

        public Competencia Competencia { get; set; }

        public Competencia CompetenciaCalculo { get; set; }

        public TipoFolha TipoFolha { get; set; }

        public DateTime DataPagamento { get; set; }

        public DateTime DataPagamentoFerias { get; set; }

        public List<EventoCalculado> EventosCalculados { get; set; } = new List<EventoCalculado>();

        public List<Totalizador> Totalizadores { get; set; } = new List<Totalizador>();

        public int QtdeEventosCalculados => EventosCalculados.Count;

        public EventoCalculado[] GetEventosCalculados() => EventosCalculados.ToArray();

        /// <summary>Adds the item; a sheet holds an item once, so one already there is replaced.</summary>
        public void AdicionaEventoCalculado(EventoCalculado evento)
        {
            RemoveEventoCalculado(evento);
            EventosCalculados.Add(evento);
        }

        public void RemoveEventoCalculado(EventoCalculado evento) => EventosCalculados.RemoveAll(e => e == evento || e.IdEvento == evento.IdEvento);

        public Totalizador[] GetTotalizadores() => Totalizadores.ToArray();

        public void AdicionaTotalizador(params Totalizador[] totalizadores) => Totalizadores.AddRange(totalizadores);

        public void LimpaTotalizadores() => Totalizadores.Clear();

        /// <summary>The sheet keeps no other computed information than its totals.</summary>
        public void LimpaFolhaFuncionarioInfos()
        {
        }
    }
}
