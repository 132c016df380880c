namespace WK.Radar.Objetos
{
    /// <summary>Which software houses a search lists: those of an obligation (Nenhum: all).</summary>
    public class SoftwareHouseFiltro
    {
        public TipoResponsavelGeracaoEvento Tipo { get; set; }
    }
}
