namespace WK.Radar.Windows
{
    /// <summary>The user's extra fields of a register, read for the record shown; the suite defines none, so only the record read is kept.</summary>
    public class CamposExtra
    {
        public uint IdRegistro { get; private set; }

        public void LeDadosExtra(uint id)
        {
            IdRegistro = id;
        }
    }
}
