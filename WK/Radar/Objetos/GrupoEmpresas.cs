namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A group of the office's companies, which holds the member companies' names.</summary>
    public class GrupoEmpresas
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public List<string> Empresas { get; set; } = new List<string>();
    }
}
