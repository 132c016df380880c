namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>Which union dues to read: zero, no date and no employee select all.</summary>
    public class ContribuicaoSindicalFiltro
    {
        public ushort Ano { get; set; }

        public ushort IdSindicato { get; set; }

        /// <summary>The years from DataInicial's to DataFinal's; DateTime.MinValue leaves that end open.</summary>
        public DateTime DataInicial { get; set; }

        public DateTime DataFinal { get; set; }

        public List<uint> Funcionarios { get; } = new List<uint>();

        public void AdicionaFuncionario(uint idFuncionario) => Funcionarios.Add(idFuncionario);
    }
}
