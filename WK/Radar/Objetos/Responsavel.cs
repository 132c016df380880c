/*
 * A person or firm responsible for the company's legal documents. It holds identification,
 * address, phones and contact, plus four document kinds telling which documents it sends or
 * informs, in the main role or not. Equality follows the stored id, so an edited copy matches its
 * record.
 */
namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A person or firm responsible for the company's legal documents, and which ones it sends or informs.</summary>
    public class Responsavel
    {
        public int Id { get; set; }
        public ushort Codigo { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// A new one is taken as a CNPJ registration until set otherwise.
        /// </summary>
        public TipoInscricao TipoInscricao { get; set; } = TipoInscricao.CNPJ;
        public string NumeroInscricao { get; set; }
        public string Cep { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string FoneDDD { get; set; }
        public string Fone { get; set; }
        public string Ramal { get; set; }
        public string FaxDDD { get; set; }
        public string Fax { get; set; }
        public string Contato { get; set; }
        public string InscricaoContato { get; set; }
        public string FoneContatoDDD { get; set; }
        public string FoneContato { get; set; }
        public string CelularContatoDDD { get; set; }
        public string CelularContato { get; set; }
        public string Email { get; set; }
        public DateTime DataNascimento { get; set; }
        public TipoDocumento ResponsavelEnvio { get; set; }
        public TipoDocumento PrincipalResponsavelEnvio { get; set; }
        public TipoDocumento ResponsavelInformacao { get; set; }
        public TipoDocumento PrincipalResponsavelInformacao { get; set; }

        /// <summary>A stored record is the same one as its edited copy: both have its id.</summary>
        public override bool Equals(object obj)
        {
            var outro = obj as Responsavel;
            // Unsaved records, with id 0, equal only themselves; saved ones equal any object with
            // the same id, whatever their other fields hold.
            return outro != null && (ReferenceEquals(this, outro) || (Id != 0 && Id == outro.Id));
        }

        /// <summary>
        /// All unsaved records hash to 0, which stays consistent with Equals but puts them in one
        /// bucket.
        /// </summary>
        public override int GetHashCode() => Id;
    }
}
