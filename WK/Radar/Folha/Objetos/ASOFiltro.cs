namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which certificates to read: those of one employee (0: all), or of the employees added, within the months, or by their codes.</summary>
    public class ASOFiltro
    {
        public int IdFuncionario { get; private set; }

        public void SetFuncionario(int idFuncionario) => IdFuncionario = idFuncionario;

        public MesAno MesAnoInicial { get; set; } = MesAno.MinValue;

        public MesAno MesAnoFinal { get; set; } = MesAno.MaxValue;

        public List<uint> Funcionarios { get; } = new List<uint>();

        public void AdicionaFuncionario(uint idFuncionario) => Funcionarios.Add(idFuncionario);

        /// <summary>The certificates' codes ("MMAA-PPPPPP"); none: all.</summary>
        public List<ChaveComposta> Codigos { get; } = new List<ChaveComposta>();
    }
}
