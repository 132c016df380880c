namespace WK.Radar.Folha.Objetos
{
    using Newtonsoft.Json;

    /// <summary>A branch's gross revenue of one month: the Annex IV activities', the total, and the Annex IV share (%).</summary>
    public class ReceitaBruta
    {
        public uint Id { get; set; }

        public MesAno MesAno { get; set; }

        public decimal ReceitaBrutaAnexoIV { get; set; }

        public decimal ReceitaBrutaTotal { get; set; }

        public decimal Fator { get; set; }

        /// <summary>Altered in the editor since it was read, so it is to be stored again.</summary>
        [JsonIgnore]
        public bool Editada { get; set; }
    }
}
