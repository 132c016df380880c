/*
 * Gives an employee the shape a clock uses: a numeric id, a name, a PIS normalised to 12 digits,
 * and the card and fingerprint lists from the time-keeping history.
 */
namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    /// <summary>An employee as a clock knows him: PIS, name, cards (InfoReferencias) and fingerprints.</summary>
    public class FuncionarioRep
    {
        public FuncionarioRep(Funcionario funcionario)
        {
            // The cast to uint matches the ids in Rep.IdsFuncionarios that GerenciadorReps
            // compares against.
            Id = (uint) funcionario.Id;
            Nome = funcionario.Nome;
            Pis = funcionario.Pis;
            // Cards and fingerprints come from the Ponto module's extra information on the history
            // entry at InicioHistorico; the cast throws if that information is of another type.
            var info = (FuncionarioPontoInformacaoAdicional) funcionario.GetHistorico(funcionario.InicioHistorico).GetInformacaoAdicional(Modulo.Ponto);
            InfoReferencias = info.InfoReferencias;
            InfoBiometrias = info.InfoBiometrias;
        }

        public uint Id { get; set; }

        public string Nome { get; set; }

        public string Pis { get; set; }

        public List<string> InfoReferencias { get; set; } = new List<string>();

        public List<string> InfoBiometrias { get; set; } = new List<string>();

        /// <summary>The PIS's digits, as the AFD and the clock write it (12 digits).</summary>
        public string PisRep => FormataPis(Pis);

        /// <summary>
        /// Keeps only the digits and pads them on the left with zeros to 12, so "123.45678.90-1"
        /// gives "012345678901" and a null PIS gives twelve zeros; more than 12 digits are kept
        /// whole.
        /// </summary>
        public static string FormataPis(string pis) => new string((pis ?? string.Empty).Where(char.IsDigit).ToArray()).PadLeft(12, '0');

        /// <summary>
        /// The lists match only when they hold the same items in the same order; null on either
        /// side counts as an empty list.
        /// </summary>
        public bool InfoReferenciasIguais(IEnumerable<string> referencias) => (referencias ?? new string[0]).SequenceEqual(InfoReferencias ?? new List<string>());
    }
}
