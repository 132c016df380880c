namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>
    /// Which employees to read: those of the ids given, or all where none is given; where departments are added, only
    /// theirs, and then the dismissed ones only with IncluirDemitidos.
    /// </summary>
    public class FuncionarioFiltro
    {
        public FuncionarioFiltro(params uint[] ids)
        {
            Ids = ids ?? new uint[0];
        }

        public uint[] Ids { get; }

        public List<int> Departamentos { get; } = new List<int>();

        public bool IncluirDemitidos { get; set; }

        public void AdicionaDepartamento(int idDepartamento) => Departamentos.Add(idDepartamento);
    }
}
