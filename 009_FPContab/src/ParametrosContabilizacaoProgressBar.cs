namespace FPContab
{
    using WK;

    /// <summary>The progress form's parameters while a posting is saved.</summary>
    public class ParametrosContabilizacaoProgressBar : ParametrosProgressBar
    {
        public ParametrosContabilizacaoProgressBar()
        {
            Descricao = "Contabilizando...";
        }
    }
}
