namespace WK.Radar.Ponto.Objetos
{
    using System;
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>
    /// Whom an overtime rule reaches: the listed employees; with none listed, those matching every
    /// non-empty list of branches, unions, departments, cost centres and positions.
    /// </summary>
    public class IncidenciasExcedente
    {
        public List<uint> Empregados { get; set; } = new List<uint>();

        public List<ushort> Filiais { get; set; } = new List<ushort>();

        public List<ushort> Sindicatos { get; set; } = new List<ushort>();

        public List<ushort> Departamentos { get; set; } = new List<ushort>();

        public List<ushort> CentrosCusto { get; set; } = new List<ushort>();

        public List<ushort> Cargos { get; set; } = new List<ushort>();

        public bool IncideSobre(Funcionario funcionario, DateTime data)
        {
            if (Empregados.Count > 0)
                return Empregados.Contains((uint) funcionario.Id);
            return Inclui(Filiais, funcionario.IdFilial) && Inclui(Sindicatos, funcionario.IdSindicato) && Inclui(Departamentos, funcionario.IdDepartamento)
                && Inclui(CentrosCusto, funcionario.IdCentroCusto) && Inclui(Cargos, funcionario.IdCargo);
        }

        private static bool Inclui(List<ushort> ids, ushort id) => ids == null || ids.Count == 0 || ids.Contains(id);
    }
}
