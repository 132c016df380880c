namespace WK.Radar.Objetos
{
    public class Departamento
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        /// <summary>The department's place in the tree of departments ("01.02": under "01").</summary>
        public string Classificacao { get; set; } = string.Empty;
    }
}
