namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A user, the companies he may open (none listed: all) and the permissions he holds.</summary>
    public class Usuario
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public List<int> Empresas { get; set; } = new List<int>();

        public List<string> Permissoes { get; set; } = new List<string>();
    }
}
