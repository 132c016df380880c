namespace WK.Radar.Objetos
{
    /// <summary>A type of medical exam: a certificate type with a description and purpose, whether it is mandatory (from an age) and toxicological.</summary>
    public class Exame : Atestado
    {
        public string Descricao { get; set; }

        public string Finalidade { get; set; }

        public bool Obrigatorio { get; set; }

        /// <summary>The age from which a mandatory exam applies.</summary>
        public ushort IdadeObrigatorio { get; set; }

        public bool Toxicologico { get; set; }
    }
}
