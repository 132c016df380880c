namespace PNPremio.Domain
{
    using WK.Radar.Ponto.Objetos;

    /// <summary>Bonus fault of a punch inside a shift's mandatory hours.</summary>
    internal class FaltaAusencia : FaltaPremio
    {
        private readonly Marcacao marcacao;

        public FaltaAusencia(Marcacao marcacao)
        {
            this.marcacao = marcacao;
        }

        public override string Descricao => $"Ausência: {WK.StringHelper.FormatDateTimeToString(this.marcacao.Data)} {this.marcacao.Data:HH:mm}";
    }
}
