namespace WK.Radar.Objetos
{
    using WK;

    /// <summary>A scheduled item as it falls in one month's payroll, with the entry it belongs to.</summary>
    public class EvtoProgramadoCalculo : EvtoProgramado
    {
        /// <summary>The entry (EvtosProgramados) holding it; 0 for a new one.</summary>
        public uint IdEventosProgramados { get; set; }

        public Competencia Competencia { get; set; }

        public TipoFolha TipoFolha { get; set; }

        public Competencia Referencia { get; set; }

        /// <summary>Its dated values may not be changed.</summary>
        public bool BloquearDatas { get; set; }
    }
}
