namespace WK.Radar.Objetos
{
    using System;
    using WK.Radar.Folha.Objetos;

    /// <summary>An item of a group of payroll items: which value of the item the group takes, and whether it adds or takes away. Equal items have the same values.</summary>
    public class ItemGrupoEventos : ICloneable
    {
        public ushort IdEvento { get; set; }

        public TipoValorEvento TipoValorEvento { get; set; }

        public TipoOperacao TipoOperacao { get; set; } = TipoOperacao.Nenhuma;

        /// <summary>The item is one of the standard table (by its IdPadrao in the company).</summary>
        public bool EhEventoPadrao { get; set; }

        public object Clone() => MemberwiseClone();

        public override bool Equals(object obj) =>
            obj is ItemGrupoEventos o && o.IdEvento == IdEvento && o.TipoValorEvento == TipoValorEvento && o.TipoOperacao == TipoOperacao && o.EhEventoPadrao == EhEventoPadrao;

        public override int GetHashCode() => IdEvento;

        public static bool operator ==(ItemGrupoEventos a, ItemGrupoEventos b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);

        public static bool operator !=(ItemGrupoEventos a, ItemGrupoEventos b) => !(a == b);
    }
}
