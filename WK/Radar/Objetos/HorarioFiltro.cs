namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which schedules a search brings: the system's ones or not, and only the codes added (none: all).</summary>
    public class HorarioFiltro
    {
        public bool TrazerHorarioSistema { get; set; } = true;

        public List<ushort> Codigos { get; } = new List<ushort>();

        public void AdicionaHorario(params ushort[] codigos) => Codigos.AddRange(codigos);
    }
}
