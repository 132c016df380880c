namespace WK.Radar.Windows.Importacao
{
    /// <summary>The export of work environments: the records the form lists, in the format ImportacaoAmbiente reads.</summary>
    public class ExportacaoAmbiente
    {
    }
}
