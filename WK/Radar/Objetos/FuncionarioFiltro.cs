namespace WK.Radar.Objetos
{
    /// <summary>Which employees to read: those of the ids given, or all where none is given.</summary>
    public class FuncionarioFiltro
    {
        public FuncionarioFiltro(params uint[] ids)
        {
            Ids = ids ?? new uint[0];
        }

        public uint[] Ids { get; }
    }
}
