/*
 * Turns the period's bank-of-hours movements into at most one fault: a negative-bank fault
 * carrying the final balance when the last movement closes the period with a decrement.
 */
namespace PNPremio.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using PNPremio.Domain;
    using WK;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    internal class BancoNegativoService
    {
        public FaltaBancoNegativo ApuraFalta(ICollection<MovimentoBancoDeHoras> movimentos)
        {
            // An empty list yields no fault; without this check, Last below would throw.
            if (movimentos.Count == 0)
            {
                return null;
            }

            MovimentoBancoDeHoras ultimoMovimento = movimentos.Last();
            if (TerminouComSaldoNegativo(ultimoMovimento))
            {
                return new FaltaBancoNegativo(ultimoMovimento.SaldoCompensacao.TotalHoras.ParaTimeSpan());
            }

            return null;
        }

        private static bool TerminouComSaldoNegativo(MovimentoBancoDeHoras ultimoMovimento)
        {
            // The negative result needs both the closing (Zeramento) type and the DEC operation.
            return ultimoMovimento.Tipo == TipoMovimentoBH.Zeramento && ultimoMovimento.TipoOperacaoSaldo == TipoOperacao.DEC;
        }
    }
}
