namespace WK.Radar.Folha.Biz
{
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The company's branches, with their payroll settings.</summary>
    public class FilialFolhaBiz : FilialBiz
    {
        public FilialFolhaBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The branch's payroll settings; null for a branch with no payroll.</summary>
        public FilialFolha LeFilialFolha(int idFilial) => Le<FilialFolha>(idFilial);

        /// <summary>The payroll settings of the company's branches.</summary>
        public new FilialFolha[] Busca(bool somenteAtivas) => Lista<FilialFolha>().ToArray();
    }
}
