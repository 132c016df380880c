namespace WK.Radar.Windows.Importacao
{
    /// <summary>The export of software houses: the records the form lists, in the format ImportacaoSoftwareHouse reads.</summary>
    public class ExportacaoSoftwareHouse
    {
    }
}
