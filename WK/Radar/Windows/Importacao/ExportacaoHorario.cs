namespace WK.Radar.Windows.Importacao
{
    /// <summary>The export of work schedules: the records the form lists (with their history), in the format ImportacaoHorario reads.</summary>
    public class ExportacaoHorario
    {
    }
}
