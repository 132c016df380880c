namespace WK.Radar.Ponto.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>Which occurrences to read: those touching the dates and, where any are named, holding one of the employees.</summary>
    public class OcorrenciaPontoFiltro
    {
        public List<uint> IdsFuncionarios { get; } = new List<uint>();

        public DateTime DataInicio { get; set; }

        public DateTime DataFim { get; set; }

        public void AdicionaIdFucionario(uint idFuncionario)
        {
            IdsFuncionarios.Add(idFuncionario);
        }
    }
}
