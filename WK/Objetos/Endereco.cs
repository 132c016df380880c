/*
 * Holds an address as plain settable fields, with no checks or formatting of its own.
 */
namespace WK.Objetos
{
    /// <summary>A postal address.</summary>
    public class Endereco
    {
        public string Logradouro { get; set; }

        /// <summary>
        /// As a ushort, the number holds 0 to 65535 and no letters.
        /// </summary>
        public ushort Numero { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string Uf { get; set; }

        public string Cep { get; set; }

        public TipoLogradouro TipoLogradouro { get; set; }

        public string Complemento { get; set; }

        /// <summary>The municipality (Municipio) of the address.</summary>
        public ushort IdCidade { get; set; }
    }
}
