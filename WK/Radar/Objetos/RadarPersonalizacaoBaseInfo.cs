namespace WK.Radar.Objetos
{
    /// <summary>A company's personalization, kept in the store; CopiaEscritorio marks the accounting office's copy, which sees the office's companies.</summary>
    public class RadarPersonalizacaoBaseInfo
    {
        public int Id { get; set; }

        public bool CopiaEscritorio { get; set; }
    }
}
