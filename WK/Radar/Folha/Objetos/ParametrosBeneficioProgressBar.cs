namespace WK.Radar.Folha.Objetos
{
    /// <summary>How the progress bar of a benefit calculation runs.</summary>
    [System.Serializable]
    public class ParametrosBeneficioProgressBar : ParametrosProgressBar
    {
    }
}
