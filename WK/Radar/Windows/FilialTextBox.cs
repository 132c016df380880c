namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a branch of the open company, by id.</summary>
    public class FilialTextBox : F4TextBox
    {
        public bool SomenteMatriz { get; set; }

        protected override string Descricao(int id) => Repositorio.Le<Filial>(RadarInstance.EmpresaAtual.Id, id)?.Nome;
    }
}
