namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A department of the open company, typed by its number.</summary>
    public class DepartamentoTextBox : F4TextBox
    {
        protected override string Descricao(int id) => WK.Dados.Repositorio.Le<WK.Radar.Objetos.Departamento>(RadarInstance.EmpresaAtual.Id, id)?.Descricao;

        public int IdDepartamento
        {
            get { return (int) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
