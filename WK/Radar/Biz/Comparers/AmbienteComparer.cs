/*
 * Decides whether two history entries of a work environment hold the same data. Equals applies
 * every check of eSocialEquals and adds the entry's own code, its inactive flag and its note. As
 * an IEqualityComparer it can drive hash sets and Distinct, hashing each entry by its Id.
 */
namespace WK.Radar.Biz.Comparers
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>
    /// Compares history entries of environments: Equals by everything the form edits, eSocialEquals
    /// by what eSocial is sent (the environment named by its eSocial code, not its own code).
    /// </summary>
    public class AmbienteComparer : IEqualityComparer<HistoricoAmbiente>
    {
        public enum CampoComparacao
        {
            Codigoeocial,
        }

        public AmbienteComparer(Empresa empresa, CampoComparacao campo)
        {
            Empresa = empresa;
            Campo = campo;
        }

        public Empresa Empresa { get; }

        public CampoComparacao Campo { get; }

        public bool Equals(HistoricoAmbiente x, HistoricoAmbiente y)
        {
            return eSocialEquals(x, y) && x.Codigo == y.Codigo && x.Inativo == y.Inativo && x.Observacao == y.Observacao;
        }

        public bool eSocialEquals(HistoricoAmbiente x, HistoricoAmbiente y)
        {
            // Two nulls count as equal; a null and an entry don't.
            if (x == null || y == null)
                return x == y;
            return x.CodigoeSocial() == y.CodigoeSocial() && x.TipoLocal == y.TipoLocal && x.Descricao == y.Descricao
                && x.IdFilial == y.IdFilial && x.IdCentroCusto == y.IdCentroCusto && x.IdTerceiro == y.IdTerceiro
                && x.TipoInscricao == y.TipoInscricao && x.NumeroInscricao == y.NumeroInscricao && x.NomeTerceiro == y.NomeTerceiro
                && JsonConvert.SerializeObject(x.Endereco) == JsonConvert.SerializeObject(y.Endereco)
                && JsonConvert.SerializeObject(x.EnderecoExterior) == JsonConvert.SerializeObject(y.EnderecoExterior);
        }

        public int GetHashCode(HistoricoAmbiente obj) => obj.Id;
    }
}
