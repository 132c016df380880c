namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>The monthly gross revenues of a branch (Simples Nacional, Annex IV); Id is the branch's id.</summary>
    public class ReceitaBrutaFilial
    {
        [JsonProperty("ReceitasBrutas")]
        private List<ReceitaBruta> receitas = new List<ReceitaBruta>();

        public ushort Id { get; set; }

        public ReceitaBruta[] GetReceitasBrutas() => receitas.ToArray();

        public void SetReceitas(ReceitaBruta[] receitasBrutas) => receitas = new List<ReceitaBruta>(receitasBrutas);

        public bool TemReceitas() => receitas.Count > 0;

        /// <summary>One record a branch: a copy read again from the store is the same record.</summary>
        public override bool Equals(object obj) => obj is ReceitaBrutaFilial outra && outra.Id == Id;

        public override int GetHashCode() => Id;
    }
}
