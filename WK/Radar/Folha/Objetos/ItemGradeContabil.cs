namespace WK.Radar.Folha.Objetos
{
    /// <summary>An accounting value of a grid and the accounts and history it is posted with.</summary>
    public class ItemGradeContabil
    {
        public ushort IdValorContabil { get; set; }

        public string ContaDebito { get; set; }

        public string ContaCredito { get; set; }

        public string Historico { get; set; }
    }
}
