namespace WK.Radar.Objetos
{
    /// <summary>A permission that a user holds, by its name (a member of TipoPermissaoFolha or another permission type).</summary>
    public class Permissao
    {
        public int Id { get; set; }

        public string Usuario { get; set; }

        public string Nome { get; set; }
    }
}
