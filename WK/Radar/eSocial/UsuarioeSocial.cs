namespace WK.Radar.eSocial
{
    /// <summary>A user's eSocial settings for one panel: environment and layout version.</summary>
    public class UsuarioeSocial
    {
        public int Id { get; set; }

        public string Usuario { get; set; }

        public TipoUsuarioeSocial Tipo { get; set; }

        public TipoIdentificacaoAmbiente Ambiente { get; set; } = TipoIdentificacaoAmbiente.ProducaoRestrita;

        public decimal VersaoLeiaute { get; set; } = 1.2m;
    }
}
