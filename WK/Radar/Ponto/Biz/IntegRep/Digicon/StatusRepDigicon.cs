namespace WK.Radar.Ponto.Biz.IntegRep.Digicon
{
    /// <summary>A Digicon clock's status: also the paper left in its printer.</summary>
    public class StatusRepDigicon : StatusRep
    {
        public string Bobina { get; set; }
    }
}
