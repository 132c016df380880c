namespace WK.Radar.Folha.Objetos
{
    using Newtonsoft.Json;

    /// <summary>A construction site's tax relief from a start month: its reduction and kind.</summary>
    public class DesoneracaoObra : WKObject
    {
        public uint Id { get; set; }

        public MesAno InicioVigencia { get; set; }

        public decimal Reducao { get; set; }

        public TipoDesoneracao Tipo { get; set; }

        /// <summary>Altered in the editor since it was read (a field, so the audit log leaves it out).</summary>
        [JsonIgnore]
        public bool Editada;
    }
}
