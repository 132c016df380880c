namespace WK.Radar.Objetos
{
    /// <summary>Which environments to list: those of a local type, or all of them for Nenhum.</summary>
    public class AmbienteFiltro
    {
        public TipoLocal Tipo { get; set; }
    }
}
