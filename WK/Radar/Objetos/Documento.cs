namespace WK.Radar.Objetos
{
    /// <summary>A kind of document payments are made by (invoice, RPA, ...).</summary>
    public class Documento
    {
        public ushort Id { get; set; }

        public string Descricao { get; set; }
    }
}
