namespace WK.Radar.Folha.Objetos
{
    /// <summary>A reason for ending a contract, by its code.</summary>
    public class MotivoRescisao
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
