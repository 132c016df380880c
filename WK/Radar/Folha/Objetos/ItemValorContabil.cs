namespace WK.Radar.Folha.Objetos
{
    /// <summary>A pay item (rubrica) of an accounting value, added to or taken from it.</summary>
    public class ItemValorContabil
    {
        public ushort IdEvento { get; set; }

        public TipoOperacao TipoOperacao { get; set; }
    }
}
