namespace WK.Radar.Windows.Forms
{
    /// <summary>Counts the records an editor included and changed in this session.</summary>
    public class RadarDataFormRegistroEditor
    {
        public int QtdInclusoes { get; private set; }

        public int QtdExclusoes { get; private set; }

        public void IncrementaQtdInclusoes() => QtdInclusoes++;

        public void IncrementaQtdExclusoes() => QtdExclusoes++;
    }
}
