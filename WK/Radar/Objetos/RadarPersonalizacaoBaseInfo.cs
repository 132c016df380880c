namespace WK.Radar.Objetos
{
    /// <summary>A company's personalization, kept in the store: the client's code at WK; CopiaEscritorio marks the accounting office's copy, which sees the office's companies.</summary>
    public class RadarPersonalizacaoBaseInfo
    {
        public int Id { get; set; }

        public int CodigoClienteWKBanco { get; set; }
        public bool CopiaEscritorio { get; set; }
    }
}
