namespace WK.Radar.Folha.Objetos
{
    using Newtonsoft.Json;

    /// <summary>A month in which a branch's payroll is under tax relief.</summary>
    public class Desoneracao : WKObject
    {
        public uint Id { get; set; }

        public MesAno MesAno { get; set; }

        /// <summary>Altered in the editor since it was read (a field, so the audit log leaves it out).</summary>
        [JsonIgnore]
        public bool Editada;
    }
}
