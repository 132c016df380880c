namespace WK.Radar.Folha.Objetos
{
    /// <summary>Which certificates to read: those of one employee (0: all).</summary>
    public class ASOFiltro
    {
        public int IdFuncionario { get; private set; }

        public void SetFuncionario(int idFuncionario) => IdFuncionario = idFuncionario;
    }
}
