namespace WK.Radar.Objetos
{
    using WK.Objetos;

    /// <summary>An address abroad: street, number, district, postal code and country (Pais).</summary>
    public class EnderecoExterior
    {
        public TipoLogradouro TipoLogradouro { get; set; }

        public string Endereco { get; set; }

        public ushort Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public string CEP { get; set; }

        public long IdPais { get; set; }
    }
}
