namespace WK.Radar.Objetos
{
    /// <summary>Names a calculation rule by the class that calculates it.</summary>
    public class RegraId
    {
        public string ClassName { get; set; } = string.Empty;
    }
}
