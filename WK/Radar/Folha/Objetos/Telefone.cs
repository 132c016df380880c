namespace WK.Radar.Folha.Objetos
{
    /// <summary>A phone number with its area code and extension.</summary>
    public class Telefone
    {
        public ushort DDD { get; set; }

        public string Numero { get; set; }

        public uint Ramal { get; set; }
    }
}
