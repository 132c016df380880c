namespace WK.Radar.Folha.Objetos
{
    /// <summary>A value of a payment the program suggests until the user changes it (Alterado).</summary>
    public class ValorSugerido
    {
        public decimal Vlr { get; set; }

        public bool Alterado { get; set; }
    }
}
