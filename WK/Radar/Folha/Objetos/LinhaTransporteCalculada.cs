/*
 * Represents one transport line granted to an employee for a period, compared by value.
 */
namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A transport line given to an employee for a period: passes, fare, and whether it is a discount or entered by hand.</summary>
    public class LinhaTransporteCalculada : ICloneable
    {
        public uint IdFuncionario { get; set; }

        public ushort IdLinhaTransporte { get; set; }

        public DateTime Inicio { get; set; }

        public DateTime Termino { get; set; }

        public ushort Quantidade { get; set; }

        public decimal ValorTarifa { get; set; }

        public FormaProduto FormaProduto { get; set; }

        public bool Desconto { get; set; }

        public bool LancamentoManual { get; set; }

        /// <summary>
        /// Makes a shallow copy of all fields.
        /// </summary>
        public object Clone() => MemberwiseClone();

        public override bool Equals(object obj)
        {
            var outra = obj as LinhaTransporteCalculada;
            return outra != null && outra.IdFuncionario == IdFuncionario && outra.IdLinhaTransporte == IdLinhaTransporte && outra.Inicio == Inicio &&
                   outra.Termino == Termino && outra.Quantidade == Quantidade && outra.ValorTarifa == ValorTarifa && outra.FormaProduto == FormaProduto &&
                   outra.Desconto == Desconto && outra.LancamentoManual == LancamentoManual;
        }

        public override int GetHashCode() => (int) IdFuncionario ^ (IdLinhaTransporte << 16) ^ Inicio.GetHashCode() ^ Quantidade;
    }
}
