namespace WK.Radar.Folha.Objetos
{
    /// <summary>A branch's payroll options for references and vacation.</summary>
    public class InfoFilialFolha
    {
        /// <summary>An absence in the week before the rest day loses that rest day (DSR).</summary>
        public bool ConsiderarMesmaSemanaPerdaDSR { get; set; }

        /// <summary>References kept in hours are entered in days.</summary>
        public bool ConsiderarReferenciaEmDias { get; set; }

        /// <summary>References kept in days are entered in twelfths of vacation.</summary>
        public bool ConsiderarReferenciaEmAvos { get; set; }

        /// <summary>Part-time employees have the part-time vacation regime.</summary>
        public bool ConsiderarRegimeParcialFerias { get; set; }
    }
}
