namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>An accounting grid: the accounts each accounting value is posted to.</summary>
    public class GradeContabil
    {
        public ushort Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public List<ItemGradeContabil> Itens { get; set; } = new List<ItemGradeContabil>();
    }
}
