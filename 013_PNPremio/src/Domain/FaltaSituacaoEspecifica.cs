namespace PNPremio.Domain
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>Bonus fault of a day that holds one of the chosen situations.</summary>
    internal class FaltaSituacaoEspecifica : FaltaPremio
    {
        private readonly Situacao situacao;
        private readonly DateTime data;

        public FaltaSituacaoEspecifica(Situacao situacao, DateTime data)
        {
            this.situacao = situacao;
            this.data = data;
        }

        public override string Descricao => $"Situação: {WK.StringHelper.FormatDateTimeToString(this.data)} {this.situacao.Descricao}";
    }
}
