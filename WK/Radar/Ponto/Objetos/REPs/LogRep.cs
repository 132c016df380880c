namespace WK.Radar.Ponto.Objetos.REPs
{
    using System.Collections.Generic;

    /// <summary>A time clock's event log and the employees whose punches it handed over.</summary>
    public class LogRep
    {
        public LogRep(ushort idRep, List<EventoRep> eventosRep, List<string> funcionarios)
        {
            IdRep = idRep;
            EventosRep = eventosRep;
            Funcionarios = funcionarios;
        }

        public ushort IdRep { get; set; }

        public List<EventoRep> EventosRep { get; set; }

        public List<string> Funcionarios { get; set; }
    }
}
