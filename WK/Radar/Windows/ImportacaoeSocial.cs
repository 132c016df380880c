namespace WK.Radar.Windows
{
    /// <summary>How the installation takes part in eSocial: enabled by the setting RadarHabilitareSocial.</summary>
    public class ImportacaoeSocial
    {
        public bool ESocialHabilitado => RadarInstance.HabilitareSocial;
    }
}
