namespace WK.Radar.Relatorio
{
    /// <summary>A row of a report: the object whose properties fill its columns.</summary>
    public class LinhaRelatorio
    {
        public LinhaRelatorio(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }
}
