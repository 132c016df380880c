namespace WK.Radar.Objetos
{
    /// <summary>
    /// The company's business periods, where they differ from the calendar months; the demo data
    /// keeps calendar months, so there are none.
    /// </summary>
    public class PeriodosEmpresarial
    {
        /// <summary>The month up to which postings into accounting are locked (the company's BloquearIntegracaoAte).</summary>
        public MesAno MesAnoBloqueioIntegracao { get; set; }
    }
}
