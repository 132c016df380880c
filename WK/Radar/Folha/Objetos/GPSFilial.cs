namespace WK.Radar.Folha.Objetos
{
    /// <summary>A branch's GPS (social security) settings.</summary>
    public class GPSFilial
    {
        /// <summary>The rate on purchases from rural producers; null where none.</summary>
        public AliquotaGovProdutorRural AliqGovProdRural { get; set; }
    }
}
