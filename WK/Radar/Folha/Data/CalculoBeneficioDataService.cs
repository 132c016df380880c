namespace WK.Radar.Folha.Data
{
    /// <summary>The service that stores benefit calculations; it runs in this process (not remotely).</summary>
    public class CalculoBeneficioDataService
    {
        public static CalculoBeneficioDataService Instance { get; } = new CalculoBeneficioDataService();
    }
}
