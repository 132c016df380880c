namespace WK.Radar.Ponto.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>The employees and the moments whose punches are read.</summary>
    public class MarcacaoFiltro
    {
        public List<int> Funcionarios { get; } = new List<int>();

        public DateTime DataHoraInicial { get; set; }

        public DateTime DataHoraFinal { get; set; }

        public void AdicionaFuncionario(int idFuncionario) => Funcionarios.Add(idFuncionario);
    }
}
