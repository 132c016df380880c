namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>The values of the user's extra fields of one record, by field name.</summary>
    public class VinculoIEx
    {
        public Dictionary<string, string> Valores { get; set; } = new Dictionary<string, string>();
    }
}
