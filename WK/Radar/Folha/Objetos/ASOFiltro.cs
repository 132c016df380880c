namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which certificates to read: those of one employee (0: all), or of the employees added, within the months, or by their codes.</summary>
    public class ASOFiltro : IFiltro
    {
        public int IdFuncionario { get; private set; }

        public void SetFuncionario(int idFuncionario) => IdFuncionario = idFuncionario;

        public MesAno MesAnoInicial { get; set; } = MesAno.MinValue;

        public MesAno MesAnoFinal { get; set; } = MesAno.MaxValue;

        public List<uint> Funcionarios { get; } = new List<uint>();

        public void AdicionaFuncionario(uint idFuncionario) => Funcionarios.Add(idFuncionario);

        /// <summary>The certificates' codes ("MMAA-PPPPPP"); none: all.</summary>
        public List<ChaveComposta> Codigos { get; } = new List<ChaveComposta>();

        /// <summary>Whether an export writes the certificate: its code is among the codes (none: all).</summary>
        public bool EhValido(object obj) => obj is WK.Radar.Objetos.ASO a && (Codigos.Count == 0 || Codigos.Contains(a.Codigo));
    }
}
