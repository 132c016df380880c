namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a branch of the open company, by id.</summary>
    public class FilialTextBox : F4TextBox
    {
        public bool SomenteMatriz { get; set; }

        /// <summary>The branch typed; 0 where none.</summary>
        public ushort IdFilial
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value.ToString(); }
        }

        protected override string Descricao(int id) => Repositorio.Le<Filial>(RadarInstance.EmpresaAtual.Id, id)?.Nome;
    }
}
