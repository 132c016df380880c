/*
 * Holds the pay records of one third party, identified by IdTerceiro.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>The pay records of one third party (stored under its id).</summary>
    public class RemuneracaoTerceiro
    {
        public ushort IdTerceiro { get; set; }

        public List<Remuneracao> Remuneracoes { get; set; } = new List<Remuneracao>();

        public Remuneracao[] GetRemuneracoes() => Remuneracoes.ToArray();

        /// <summary>
        /// Replaces the list with a copy of what is given.
        /// </summary>
        public void SetRemuneracao(IEnumerable<Remuneracao> remuneracoes) => Remuneracoes = new List<Remuneracao>(remuneracoes);

        /// <summary>
        /// Id 0 never counts as equal, not even between two records that both have id 0.
        /// </summary>
        public override bool Equals(object obj) => obj is RemuneracaoTerceiro outra && outra.IdTerceiro == IdTerceiro && IdTerceiro != 0;

        public override int GetHashCode() => IdTerceiro;
    }
}
