namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A user and the companies he may open (none listed: all); his permissions are Permissao records.</summary>
    public class Usuario
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public List<int> Empresas { get; set; } = new List<int>();
    }
}
