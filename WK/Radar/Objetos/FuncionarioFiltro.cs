namespace WK.Radar.Objetos
{
    /// <summary>Which employees to look up: by id.</summary>
    public class FuncionarioFiltro
    {
        public FuncionarioFiltro(uint[] ids)
        {
            Ids = ids;
        }

        public uint[] Ids { get; }
    }
}
