namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// A company's payroll item (rubrica): its rule and value, média or adicionais, the filters of
    /// who it applies to (vínculos, situações, payroll and salary kinds, CBOs) and its values month
    /// by month. Each history (HistoricoRubrica) holds the item's values from its Inicio on; the
    /// item's own fields hold the values shown (AplicaHistorico).
    /// </summary>
    public class Evento : EventoSistema, ICloneable
    {
        public Evento()
        {
        }

        /// <summary>A new item with the values of another (not its history).</summary>
        public Evento(Evento origem)
        {
            CopiaValores(origem);
        }

        public ushort IdPadrao { get; set; }

        public string Regra { get; set; } = string.Empty;

        public TipoGrupoRegra GrupoRegra { get; set; }

        public decimal Valor { get; set; }

        [JsonIgnore]
        public decimal ValorParaCalculo => Valor;

        public ushort IdMediaEvento { get; set; }

        public ushort[] IdsAdicionais { get; set; } = new ushort[0];

        public TipoHoras TipoHoras { get; set; }

        public bool Inativo { get; set; }

        public bool ConsideraFerias { get; set; }

        public bool INSSFolha { get; set; }

        public bool DesconsiderarRubricaReciboPagamento { get; set; }

        public bool DesconsiderarEventoeSocial { get; set; }

        public bool DesconsideraVinculo { get; set; }

        public bool DesconsideraSituacao { get; set; }

        public bool DesconsideraTipoFolha { get; set; }

        public bool DesconsideraTipoSalario { get; set; }

        public bool DesconsideraCBO { get; set; }

        public List<ushort> Vinculos { get; set; } = new List<ushort>();

        public List<TipoSituacao> Situacoes { get; set; } = new List<TipoSituacao>();

        public List<TipoFolha> TiposFolha { get; set; } = new List<TipoFolha>();

        public List<TipoSalario> TiposSalario { get; set; } = new List<TipoSalario>();

        public List<string> CBOs { get; set; } = new List<string>();

        public List<TipoSituacao> Proporcionalizacoes { get; set; } = new List<TipoSituacao>();

        public List<SituacaoBaseEvento> SituacoesBase { get; set; } = new List<SituacaoBaseEvento>();

        public List<AcumuladorEvento> Acumuladores { get; set; } = new List<AcumuladorEvento>();

        public List<BaseCalculoEvento> BasesCalculo { get; set; } = new List<BaseCalculoEvento>();

        /// <summary>The month the item starts in while it has no history.</summary>
        public MesAno HistoricoInicial { get; set; }

        public List<HistoricoRubrica> ListaHistoricos { get; set; } = new List<HistoricoRubrica>();

        [JsonIgnore]
        public bool TemSituacoesBase => SituacoesBase.Count > 0;

        [JsonIgnore]
        public bool TemAcumuladores => Acumuladores.Count > 0;

        [JsonIgnore]
        public bool TemBasesCalculo => BasesCalculo.Count > 0;

        #region Histórico

        /// <summary>The histories by the month each starts in, in order.</summary>
        [JsonIgnore]
        public SortedDictionary<MesAno, HistoricoRubrica> Historicos => new SortedDictionary<MesAno, HistoricoRubrica>(ListaHistoricos.ToDictionary(h => h.Inicio));

        /// <summary>The month of the latest history (MinValue without history).</summary>
        [JsonIgnore]
        public MesAno UltimoHistorico => ListaHistoricos.Count == 0 ? MesAno.MinValue : ListaHistoricos.Max(h => h.Inicio);

        [JsonIgnore]
        public MesAno InicioHistorico => ListaHistoricos.Count == 0 ? HistoricoInicial : ListaHistoricos.Min(h => h.Inicio);

        public bool TemHistoricos() => ListaHistoricos.Count > 0;

        public bool TemHistorico(MesAno mesAno) => ListaHistoricos.Any(h => h.Inicio == mesAno);

        public List<HistoricoRubrica> GetHistoricos() => ListaHistoricos.OrderBy(h => h.Inicio).ToList();

        /// <summary>The history in force in the month (the latest starting in it or before); the item's own values without one.</summary>
        public HistoricoRubrica GetHistorico(MesAno mesAno)
        {
            var historico = ListaHistoricos.Where(h => h.Inicio <= mesAno).OrderBy(h => h.Inicio).LastOrDefault()
                            ?? ListaHistoricos.OrderBy(h => h.Inicio).FirstOrDefault();
            return historico ?? new HistoricoRubrica(this) { Inicio = HistoricoInicial };
        }

        /// <summary>Adds the history, in place of one starting in the same month.</summary>
        public void AdicionaHistorico(HistoricoRubrica historico)
        {
            // A history deleted in the history list leaves the item.
            if (historico.Excluido)
                return;
            ListaHistoricos.RemoveAll(h => h.Inicio == historico.Inicio);
            historico.Id = Id;
            ListaHistoricos.Add(historico);
            ListaHistoricos.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
        }

        public void LimpaHistoricos() => ListaHistoricos.Clear();

        /// <summary>Takes the history's values as the item's own.</summary>
        public void AplicaHistorico(HistoricoRubrica historico)
        {
            var id = Id;
            CopiaValores(historico);
            Id = id;
        }

        /// <summary>Copies the values of another item, leaving this one's history as it is.</summary>
        protected void CopiaValores(Evento origem)
        {
            var json = JObject.FromObject(origem);
            json.Remove(nameof(ListaHistoricos));
            json.Remove(nameof(HistoricoRubrica.Inicio));
            json.Remove(nameof(HistoricoRubrica.Observacao));
            json.Remove(nameof(HistoricoRubrica.Excluido));
            json.Remove(nameof(HistoricoRubrica.OperacaoeSocial));
            JsonConvert.PopulateObject(json.ToString(), this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
        }

        /// <summary>Clears what a copy of an item must not take: its identity, standard item, history and inactivity.</summary>
        public void LimpaEventoParaCopia(Modulo[] modulos)
        {
            Id = 0;
            Codigo = 0;
            IdPadrao = 0;
            Inativo = false;
            ListaHistoricos.Clear();
        }

        #endregion

        #region Filtros

        public void LimpaVinculos() => Vinculos.Clear();

        public void AdicionaVinculo(ushort idVinculo) => Vinculos.Add(idVinculo);

        public ushort[] GetVinculos() => Vinculos.ToArray();

        public void LimpaSituacoes() => Situacoes.Clear();

        public void AdicionaSituacao(TipoSituacao tipo) => Situacoes.Add(tipo);

        public TipoSituacao[] GetSituacoes() => Situacoes.ToArray();

        public void LimpaTiposFolha() => TiposFolha.Clear();

        public void AdicionaTipoFolha(TipoFolha tipo) => TiposFolha.Add(tipo);

        public TipoFolha[] GetTiposFolhas() => TiposFolha.ToArray();

        public void LimpaTiposSalario() => TiposSalario.Clear();

        public void AdicionaTipoSalario(TipoSalario tipo) => TiposSalario.Add(tipo);

        public TipoSalario[] GetTiposSalarios() => TiposSalario.ToArray();

        public void LimpaCBOs() => CBOs.Clear();

        public void AdicionaCBO(string codigo) => CBOs.Add(codigo);

        public CBO[] GetCBOs() => CBOs.Select(c => new CBO { Codigo = c }).ToArray();

        public void LimpaProporcionalizacoes() => Proporcionalizacoes.Clear();

        public void AdicionaProporcionalizacao(TipoSituacao tipo) => Proporcionalizacoes.Add(tipo);

        public SituacaoBaseEvento[] GetSituacoesBase() => SituacoesBase.ToArray();

        public AcumuladorEvento[] GetAcumuladores() => Acumuladores.ToArray();

        public BaseCalculoEvento[] GetBasesCalculo() => BasesCalculo.ToArray();

        public bool TemAcumulador(TipoAcumulador tipo) => Acumuladores.Any(a => a.Tipo == tipo);

        /// <summary>An empty filter takes everyone; otherwise those listed, or with Desconsidera those not listed.</summary>
        private static bool Considera<T>(List<T> lista, bool desconsidera, T valor) => lista.Count == 0 || lista.Contains(valor) != desconsidera;

        public bool EventoConsideraVinculo(int idVinculo) => Considera(Vinculos, DesconsideraVinculo, (ushort) idVinculo);

        public bool EventoConsideraSituacao(Situacao situacao) => Considera(Situacoes, DesconsideraSituacao, situacao.Tipo);

        public bool EventoConsideraTipoFolha(TipoFolha tipo) => Considera(TiposFolha, DesconsideraTipoFolha, tipo);

        public bool EventoConsideraTipoSalario(TipoSalario tipo) => Considera(TiposSalario, DesconsideraTipoSalario, tipo);

        public bool EventoConsideraCBO(string codigo) => Considera(CBOs, DesconsideraCBO, codigo);

        #endregion

        public object Clone() => JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this), GetType());

        public override string ToString() => $"{Codigo} - {Descricao}";
    }
}
