/*
 * Keeps one employee's profit-sharing values for a year, exposed only through copy-in and copy-out
 * methods.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>An employee's profit-sharing values of one calendar year.</summary>
    public class DistribuicaoLucros
    {
        /// <summary>
        /// The list is private but marked for Json.NET, so it is still written out and read back.
        /// </summary>
        [JsonProperty]
        private List<DistribuicaoLucrosValor> valores = new List<DistribuicaoLucrosValor>();

        public DistribuicaoLucros()
        {
        }

        /// <summary>
        /// Copies the values into a new list, so the two objects do not share a list.
        /// </summary>
        public DistribuicaoLucros(DistribuicaoLucros outra)
        {
            Id = outra.Id;
            IdFuncionario = outra.IdFuncionario;
            Ano = outra.Ano;
            SetValores(outra.valores);
        }

        public int Id { get; set; }

        public uint IdFuncionario { get; set; }

        public ushort Ano { get; set; }

        public DistribuicaoLucrosValor[] GetValores() => valores.ToArray();

        public void SetValores(IEnumerable<DistribuicaoLucrosValor> novos)
        {
            // Replaces the held values with a new list, whereas AdicionaValor appends to the
            // current one.
            valores = new List<DistribuicaoLucrosValor>(novos);
        }

        public void AdicionaValor(IEnumerable<DistribuicaoLucrosValor> novos)
        {
            valores.AddRange(novos);
        }

        public bool TemValores() => valores.Any();
    }
}
