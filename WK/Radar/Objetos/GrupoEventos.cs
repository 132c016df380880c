namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A group of the company's payroll items, of a kind (used by reports and the payroll).</summary>
    public class GrupoEventos
    {
        public int Id { get; set; }

        public TipoGrupoEventos Tipo { get; set; }

        public string Descricao { get; set; }

        public List<ushort> IdsEventos { get; set; } = new List<ushort>();
    }
}
