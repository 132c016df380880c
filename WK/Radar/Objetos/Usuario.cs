namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A user and the companies he may open (none listed: all); his permissions are Permissao records.</summary>
    public class Usuario
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        /// <summary>The user's number.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public uint Codigo => (uint) Id;

        public List<int> Empresas { get; set; } = new List<int>();
    }
}
