namespace WK.Radar.Objetos
{
    /// <summary>An item of an eSocial table: its code there and its description.</summary>
    public class ItemTabelaESocial
    {
        public int Id { get; set; }

        public TipoTabelaESocial Tabela { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
