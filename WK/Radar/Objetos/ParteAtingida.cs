namespace WK.Radar.Objetos
{
    /// <summary>A body part a work accident reached (its code in eSocial's table 13).</summary>
    public class ParteAtingida
    {
        public int Codigo { get; set; }
    }
}
