namespace WK.Radar.Ponto.Objetos
{
    /// <summary>The company's time-keeping properties.</summary>
    public class PropriedadesPonto
    {
        public int Id { get; set; }

        /// <summary>The situation a computed day gets when its punches could not be identified.</summary>
        public int IdSituacaoMarcacoesNaoIdentificadas { get; set; }
    }
}
