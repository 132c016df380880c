namespace WK.Radar.Objetos
{
    /// <summary>How the suite is personalised for a company: the client's code at WK.</summary>
    public class RadarPersonalizacaoBaseInfo
    {
        public int Id { get; set; }

        public int CodigoClienteWKBanco { get; set; }
    }
}
