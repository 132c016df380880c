namespace WK.Radar.Folha.Objetos
{
    using System;
    using WK.Objetos;
    using WK.Radar.Objetos;

    /// <summary>
    /// A third party the company deals with (a company, by default), with its registration, address,
    /// phones and web password (its SHA-256 hash; the restricted one is cleared by a new password).
    /// </summary>
    public class Terceiro : TerceiroBase
    {
        /// <summary>The kinds of third party that are work cooperatives.</summary>
        public const TipoTerceiro TiposTerceirosCooperativasTrabalho = TipoTerceiro.CooperativaTrabalho;

        public TipoInscricao TipoInscricao { get; set; }

        public string NumeroInscricao { get; set; }

        public Endereco Endereco { get; set; } = new Endereco();

        public Telefone Telefone { get; set; } = new Telefone();

        public Telefone Fax { get; set; } = new Telefone();

        public uint IdConta { get; set; }

        public ushort CodigoRetencaoIR { get; set; }

        public DateTime DataCEI { get; set; }

        public DateTime Nascimento { get; set; }

        public string Email { get; set; }

        public string Contato { get; set; }

        public string EmailContato { get; set; }

        public string HashPassword { get; set; }

        public string HashRestrictPassword { get; set; }

        public bool TemPassword => !string.IsNullOrEmpty(HashPassword);

        /// <summary>The web password; an empty one leaves none (the portal refuses the party).</summary>
        public void SetNewPassword(string senha) => HashPassword = string.IsNullOrEmpty(senha) ? null : Funcionario.Hash(senha);

        public void ResetRestrictPassword() => HashRestrictPassword = null;

        public bool ValidatePassword(string senha) => HashPassword != null && HashPassword == Funcionario.Hash(senha);

    }
}
