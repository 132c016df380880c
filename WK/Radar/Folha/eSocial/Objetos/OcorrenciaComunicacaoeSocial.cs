namespace WK.Radar.Folha.eSocial.Objetos
{
    /// <summary>An occurrence eSocial returned for a sent event: its code and description.</summary>
    public class OcorrenciaComunicacaoeSocial
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
