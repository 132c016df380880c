namespace WK.Radar.Objetos
{
    using WK.Objetos;

    /// <summary>The address in Brazil of a third party with no registration of its own.</summary>
    public class EnderecoTerceiro
    {
        public uint CEP { get; set; }

        public TipoLogradouro TipoLogradouro { get; set; }

        public string Logradouro { get; set; }

        public ushort Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public ushort IdCidade { get; set; }
    }
}
