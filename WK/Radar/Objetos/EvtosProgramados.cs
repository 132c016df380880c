/*
 * Holds a scheduled entry's items and answers questions about them: which employees and events it
 * covers, the single value its items share, and the items that fall in a month for the payroll
 * calculation. The entry's own fields (month range, payroll, reference and origin) are copied into
 * every calculation item. Entries sort by first month, then by id.
 */
namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using WK;

    /// <summary>
    /// A scheduled entry ("rubricas programadas"): pay items for employees over a month range, in one
    /// payroll. Its shape (one employee, one item, one value for all) is read from its items.
    /// </summary>
    public class EvtosProgramados : WKObject, IComparable
    {
        public uint Id { get; set; }

        public Competencia CompetenciaInicial { get; set; }

        public Competencia CompetenciaFinal { get; set; }

        public TipoFolha TipoFolha { get; set; } = TipoFolha.Mensal;

        public Competencia Referencia { get; set; }

        public TipoTratamentoRedundancia TipoTratamentoRedundancia { get; set; }

        public string Observacao { get; set; } = string.Empty;

        public TipoOrigemRegistro TipoOrigemRegistro { get; set; }

        public DateTime DataInclusao { get; set; }

        /// <summary>Saving stamps the inclusion date (false keeps the one it has).</summary>
        [JsonIgnore]
        public bool AtualizarDataInclusao { get; set; } = true;

        public List<EvtoProgramado> Eventos { get; set; } = new List<EvtoProgramado>();

        /// <summary>The month the entry is stored under: its first month.</summary>
        [JsonIgnore]
        public Competencia CompetenciaGravacao => CompetenciaInicial;

        [JsonIgnore]
        public uint Codigo => Id;

        /// <summary>
        /// Builds a new array on every read, with each employee listed once.
        /// </summary>
        [JsonIgnore]
        public uint[] IdsFuncionarios => GetFuncionarios();

        /// <summary>
        /// These return 0 or false both when the items differ and when there are none, so the value
        /// alone cannot tell the two cases apart.
        /// </summary>
        [JsonIgnore]
        public uint IdUnicoFuncionario => Unico(e => e.IdFuncionario);

        [JsonIgnore]
        public ushort IdUnicoEvento => Unico(e => e.IdEvento);

        [JsonIgnore]
        public ushort IdUnicoCentroCusto => Unico(e => e.IdCentroCusto);

        [JsonIgnore]
        public decimal ValorUnicoReferencia => Unico(e => e.ValorReferencia);

        [JsonIgnore]
        public decimal ValorUnicoCalculo => Unico(e => e.ValorCalculo);

        [JsonIgnore]
        public bool SaldoRescisaoUnico => Unico(e => e.SaldoRescisao);

        /// <summary>The items' value where all share one; otherwise the type's default.</summary>
        private T Unico<T>(Func<EvtoProgramado, T> campo)
        {
            // Distinct uses each type's default equality; employee ids 5, 5, 5 give 5, while 5, 7
            // give 0.
            var valores = Eventos.Select(campo).Distinct().ToList();
            return valores.Count == 1 ? valores[0] : default(T);
        }

        public EvtoProgramado[] GetEventosProgramados() => Eventos.ToArray();

        public EvtoProgramado[] GetEventosProgramadosFuncionario(uint idFuncionario) => Eventos.Where(e => e.IdFuncionario == idFuncionario).ToArray();

        public EvtoProgramado[] GetEventosProgramadosEvento(ushort idEvento) => Eventos.Where(e => e.IdEvento == idEvento).ToArray();

        public uint[] GetFuncionarios() => Eventos.Select(e => e.IdFuncionario).Distinct().ToArray();

        public ushort[] GetEventos() => Eventos.Select(e => e.IdEvento).Distinct().ToArray();

        public void AdicionaEventoProgramado(params EvtoProgramado[] eventos) => Eventos.AddRange(eventos);

        /// <summary>
        /// Drops every matching item, which can leave the entry with none.
        /// </summary>
        public void RemoveEventoProgramadoFuncionario(uint idFuncionario) => Eventos.RemoveAll(e => e.IdFuncionario == idFuncionario);

        public void RemoveEventoProgramadoEvento(ushort idEvento) => Eventos.RemoveAll(e => e.IdEvento == idEvento);

        public void LimpaEventosProgramados() => Eventos.Clear();

        /// <summary>The employee's items as they fall in the month (an employee id of 0: all).</summary>
        public EvtoProgramadoCalculo[] GetEventoProgramadoCalculo(Competencia competencia, Competencia referencia, uint idFuncionario)
        {
            // Gives nothing when the month is outside the first-to-last range, or when a reference
            // is asked for (anything but Competencia.MinValue) and it is not the entry's own.
            if (competencia < CompetenciaInicial || competencia > CompetenciaFinal || (referencia != Competencia.MinValue && referencia != Referencia))
                return new EvtoProgramadoCalculo[0];
            // Each item becomes a calculation item carrying its values as a new list, the entry's
            // payroll and reference, and the month asked for. Dates are locked only for entries
            // that came from integration.
            return Eventos.Where(e => idFuncionario == 0 || e.IdFuncionario == idFuncionario).Select(e => new EvtoProgramadoCalculo
            {
                IdEventosProgramados = Id, IdFuncionario = e.IdFuncionario, IdEvento = e.IdEvento, IdCentroCusto = e.IdCentroCusto,
                ValorReferencia = e.ValorReferencia, ValorCalculo = e.ValorCalculo, SaldoRescisao = e.SaldoRescisao, Observacao = e.Observacao,
                TipoTratamentoRedundancia = e.TipoTratamentoRedundancia, Valores = e.Valores.ToList(),
                Competencia = competencia, TipoFolha = TipoFolha, Referencia = Referencia,
                BloquearDatas = TipoOrigemRegistro == TipoOrigemRegistro.EventoProgramadoIntegracao
            }).ToArray();
        }

        public int CompareTo(object obj)
        {
            // An object of another type throws InvalidCastException, and null throws when its
            // first month is read.
            var outro = (EvtosProgramados) obj;
            int comparacao = CompetenciaInicial.CompareTo(outro.CompetenciaInicial);
            return comparacao != 0 ? comparacao : Id.CompareTo(outro.Id);
        }
    }
}
