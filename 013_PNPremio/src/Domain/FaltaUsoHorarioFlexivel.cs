/*
 * Holds the punch marks that make up one flexible-hour fault and renders them as a single
 * description line; marks arrive either all at once through the constructor or one by one through
 * AdicionaMarcacao.
 */
namespace PNPremio.Domain
{
    using System.Collections.Generic;
    using System.Text;
    using WK.Radar.Ponto.Objetos;

    internal class FaltaUsoHorarioFlexivel : FaltaPremio
    {
        private readonly IList<Marcacao> marcacoes;

        public FaltaUsoHorarioFlexivel()
        {
            this.marcacoes = new List<Marcacao>();
        }

        public FaltaUsoHorarioFlexivel(IEnumerable<Marcacao> marcacoes)
        {
            // Copies the sequence so later changes to the caller's collection don't alter the
            // fault.
            this.marcacoes = new List<Marcacao>(marcacoes);
        }

        public void AdicionaMarcacao(Marcacao marcacao)
        {
            this.marcacoes.Add(marcacao);
        }

        public override string Descricao
        {
            get
            {
                var builder = new StringBuilder();
                builder.Append("Hor. Flex: ");
                // Each mark adds its helper-formatted date, its HH:mm time and a space, so the
                // text ends with a trailing space.
                foreach (var marcacao in this.marcacoes)
                {
                    builder.Append($"{WK.StringHelper.FormatDateTimeToString(marcacao.Data)} {marcacao.Data:HH:mm} ");
                }

                return builder.ToString();
            }
        }
    }
}
