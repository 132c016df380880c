namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a country of the suite's tables, by id.</summary>
    public class PaisF4TextBox : F4TextBox
    {
        public object IdRegistroSelecionado
        {
            get { return Conversao.ParaLong(Text); }
            set { Text = Conversao.ParaLong(value) == 0 ? string.Empty : value.ToString(); }
        }

        protected override string Descricao(int id) => Repositorio.Le<Pais>(0, id)?.Nome;
    }
}
