namespace WK.Radar.Objetos
{
    /// <summary>
    /// The company's business periods, where they differ from the calendar months; the demo data
    /// keeps calendar months, so there are none.
    /// </summary>
    public class PeriodosEmpresarial
    {
    }
}
