/*
 * Decides whether two software-house history entries hold the same data by comparing, with ==,
 * their code, branch, company name, CNPJ, contact, phone area code and number, e-mail,
 * event-generation responsibility, inactive flag and remark.
 */
namespace WK.Radar.Biz.Comparers
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>Compares history entries of software houses by everything the form edits.</summary>
    public class SoftwareHouseComparer : IEqualityComparer<HistoricoSoftwareHouse>
    {
        public enum CampoComparacao
        {
            Razaosocial,
        }

        public SoftwareHouseComparer(Empresa empresa, CampoComparacao campo)
        {
            Empresa = empresa;
            Campo = campo;
        }

        public Empresa Empresa { get; }

        public CampoComparacao Campo { get; }

        public bool Equals(HistoricoSoftwareHouse x, HistoricoSoftwareHouse y)
        {
            // Two nulls count as equal, and a null never equals an entry.
            if (x == null || y == null)
                return x == y;
            return x.Codigo == y.Codigo && x.IdFilial == y.IdFilial && x.RazaoSocial == y.RazaoSocial && x.CNPJ == y.CNPJ
                && x.Contato == y.Contato && x.Telefone.DDD == y.Telefone.DDD && x.Telefone.Numero == y.Telefone.Numero
                && x.Email == y.Email && x.TipoResponsavelGeracaoEvento == y.TipoResponsavelGeracaoEvento && x.Inativo == y.Inativo
                && x.Observacao == y.Observacao;
        }

        /// <summary>
        /// The hash is the entry's Id alone.
        /// </summary>
        public int GetHashCode(HistoricoSoftwareHouse obj) => obj.Id;
    }
}
