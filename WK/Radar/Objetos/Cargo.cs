namespace WK.Radar.Objetos
{
    public class Cargo
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public string CodigoCBO { get; set; }

        /// <summary>The dated entries (occupational risks from a month on).</summary>
        public System.Collections.Generic.List<HistoricoCargo> Historicos { get; set; } = new System.Collections.Generic.List<HistoricoCargo>();

        /// <summary>The entry in force in the month (null: none).</summary>
        public HistoricoCargo GetHistorico(MesAno mesAno) => System.Linq.Enumerable.LastOrDefault(Historicos, h => h.Inicio <= mesAno);

        /// <summary>The code the user sees and types.</summary>
        public int CodigoUtilizado => Id;
    }
}
