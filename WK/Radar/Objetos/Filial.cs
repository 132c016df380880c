namespace WK.Radar.Objetos
{
    /// <summary>A branch of a company.</summary>
    public class Filial
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        /// <summary>How the branch is identified on screen: its name.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Identificacao => Nome;

        public string Cnpj { get; set; }

        /// <summary>The branch's logo, an image file's bytes.</summary>
        public byte[] Logotipo { get; set; }

        /// <summary>Whether the branch is the company's head office.</summary>
        public bool Matriz { get; set; }
    }
}
