namespace WK.Radar.Windows
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box for an item of an eSocial table (TipoTabela), by id.</summary>
    public class ItensTabelaESocialF4TextBox : F4TextBox
    {
        public TipoTabelaESocial TipoTabela { get; set; }

        public ItemTabelaESocial ItemTabelaSelecionado
        {
            get { return CadastroBiz.Le(Conversao.ParaInt(Text), TipoTabela); }
            set { Text = value == null ? string.Empty : value.Id.ToString(); }
        }

        protected override string Descricao(int id) => CadastroBiz.Le(id, TipoTabela)?.Descricao;
    }
}
