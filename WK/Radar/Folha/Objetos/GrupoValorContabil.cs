namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>A group of accounting values, in the order they were listed.</summary>
    public class GrupoValorContabil
    {
        public ushort Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public List<ushort> IdValores { get; set; } = new List<ushort>();

        public override bool Equals(object obj) => obj is GrupoValorContabil outro && outro.Id == Id && Id != 0;

        public override int GetHashCode() => Id;
    }
}
