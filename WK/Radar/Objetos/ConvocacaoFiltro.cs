namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>Which call-ups to read or export: of the employees and ids added (none: all), called within the days, deleted ones only where ConsiderarExcluidos.</summary>
    public class ConvocacaoFiltro : IFiltro
    {
        private readonly List<uint> funcionarios = new List<uint>();
        private readonly List<uint> convocacoes = new List<uint>();

        public bool ConsiderarExcluidos { get; set; }

        public DateTime DataInicial { get; set; }

        /// <summary>The last day; DateTime.MinValue: no limit of days.</summary>
        public DateTime DataFinal { get; set; }

        public void AdicionaFuncionario(uint idFuncionario) => funcionarios.Add(idFuncionario);

        public void AdicionaFuncionario(uint[] idsFuncionarios) => funcionarios.AddRange(idsFuncionarios);

        public void AdicionaConvocacao(uint[] idsConvocacoes) => convocacoes.AddRange(idsConvocacoes);

        public bool EhValido(object obj)
        {
            var convocacao = obj as Convocacao;
            return convocacao != null && (ConsiderarExcluidos || !convocacao.Excluido)
                && (funcionarios.Count == 0 || funcionarios.Contains(convocacao.IdFuncionario))
                && (convocacoes.Count == 0 || convocacoes.Contains(convocacao.Id))
                && (DataFinal == DateTime.MinValue || (convocacao.DataConvocacao >= DataInicial && convocacao.DataConvocacao <= DataFinal));
        }
    }
}
