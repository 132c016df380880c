namespace FPContab
{
    using WK.Radar.Windows;

    /// <summary>The progress form's parameters while a posting is saved.</summary>
    public class ParametrosContabilizacaoProgressBar : ParametrosProgressBar
    {
        public ParametrosContabilizacaoProgressBar()
        {
            Descricao = "Contabilizando...";
        }
    }
}
