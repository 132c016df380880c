namespace WK.Radar.Folha.Windows.Importacao
{
    /// <summary>The export of third parties' pay records: the records the form lists, in the format ImportacaoRemuneracao reads.</summary>
    public class ExportacaoRemuneracao
    {
    }
}
