namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>A branch's tax-relief entries (DesoneracaoObra); Id is the branch's id.</summary>
    public class DesoneracaoFilialObra
    {
        [JsonProperty("Desoneracoes")]
        private List<DesoneracaoObra> desoneracoes = new List<DesoneracaoObra>();

        public ushort Id { get; set; }

        public DesoneracaoObra[] GetDesoneracoes() => desoneracoes.ToArray();

        public void SetDesoneracao(DesoneracaoObra[] lista) => desoneracoes = new List<DesoneracaoObra>(lista);

        public bool TemDesoneracoes() => desoneracoes.Count > 0;

        /// <summary>One record a branch: a copy read again from the store is the same record.</summary>
        public override bool Equals(object obj) => obj is DesoneracaoFilialObra outra && outra.Id == Id;

        public override int GetHashCode() => Id;
    }
}
