namespace WK.Radar.Folha.Objetos
{
    /// <summary>A kind of job stability (pregnancy, accident, union office...), by its code.</summary>
    public class Estabilidade
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
