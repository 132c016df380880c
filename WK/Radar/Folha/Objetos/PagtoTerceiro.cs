namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payment made to a third party.</summary>
    public class PagtoTerceiro
    {
        public int Id { get; set; }

        public ushort IdTerceiro { get; set; }
    }
}
