namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A dialog of the suite that edits data of the open company.</summary>
    public class RadarDataForm : DataForm
    {
    }
}
