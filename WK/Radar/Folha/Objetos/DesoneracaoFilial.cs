namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>A branch's tax-relief entries (Desoneracao); Id is the branch's id.</summary>
    public class DesoneracaoFilial
    {
        [JsonProperty("Desoneracoes")]
        private List<Desoneracao> desoneracoes = new List<Desoneracao>();

        public ushort Id { get; set; }

        public Desoneracao[] GetDesoneracoes() => desoneracoes.ToArray();

        public void SetDesoneracao(Desoneracao[] lista) => desoneracoes = new List<Desoneracao>(lista);

        public bool TemDesoneracoes() => desoneracoes.Count > 0;

        /// <summary>One record a branch: a copy read again from the store is the same record.</summary>
        public override bool Equals(object obj) => obj is DesoneracaoFilial outra && outra.Id == Id;

        public override int GetHashCode() => Id;
    }
}
