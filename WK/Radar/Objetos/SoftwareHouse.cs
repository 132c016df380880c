namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using WK.Radar.Folha.Objetos;

    /// <summary>
    /// A software house that generates the company's accessory obligations, with a month-dated
    /// history: each entry holds the software house as it was from its month on, and the record
    /// itself shows the latest one.
    /// </summary>
    public class SoftwareHouse
    {
        private Telefone telefone;

        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public ushort IdFilial { get; set; }

        public string RazaoSocial { get; set; }

        public string CNPJ { get; set; }

        public string Contato { get; set; }

        public Telefone Telefone
        {
            get { return telefone ?? (telefone = new Telefone()); }
            set { telefone = value; }
        }

        public string Email { get; set; }

        public TipoResponsavelGeracaoEvento TipoResponsavelGeracaoEvento { get; set; }

        public bool Inativo { get; set; }

        public List<HistoricoSoftwareHouse> Historicos { get; set; } = new List<HistoricoSoftwareHouse>();

        /// <summary>The history entries deleted while editing.</summary>
        public List<HistoricoSoftwareHouse> Excluidos { get; set; } = new List<HistoricoSoftwareHouse>();

        /// <summary>The month from which a software house with no history yet is in force.</summary>
        public MesAno HistoricoInicial { get; set; }

        [JsonIgnore]
        public MesAno UltimoHistorico => Historicos.Count == 0 ? MesAno.MinValue : Historicos.Max(h => h.Inicio);

        public HistoricoSoftwareHouse[] GetHistoricos() => Historicos.OrderBy(h => h.Inicio).ToArray();

        /// <summary>
        /// The entry in force in the month: the latest that starts by then, null where none does. A
        /// software house with no history yet is its own entry, from HistoricoInicial.
        /// </summary>
        public HistoricoSoftwareHouse GetHistorico(MesAno mesAno)
        {
            if (Historicos.Count == 0)
                return new HistoricoSoftwareHouse(this) { Inicio = HistoricoInicial };
            return Historicos.Where(h => h.Inicio <= mesAno).OrderBy(h => h.Inicio).LastOrDefault();
        }

        /// <summary>
        /// Puts the entry in the history in place of the one of the same id (or month); a deleted entry
        /// goes to Excluidos. An entry with no month starts at HistoricoInicial.
        /// </summary>
        public void AdicionaHistorico(HistoricoSoftwareHouse historico)
        {
            if (historico.Inicio == MesAno.MinValue)
                historico.Inicio = HistoricoInicial;
            int i = Historicos.FindIndex(h => historico.IdHistorico != 0 ? h.IdHistorico == historico.IdHistorico : h.Inicio == historico.Inicio);
            if (i >= 0)
                Historicos.RemoveAt(i);
            if (historico.Excluido)
            {
                if (historico.IdHistorico != 0 && Excluidos.All(h => h.IdHistorico != historico.IdHistorico))
                    Excluidos.Add(historico);
                return;
            }
            if (historico.IdHistorico == 0)
                historico.IdHistorico = Historicos.Concat(Excluidos).Select(h => h.IdHistorico).DefaultIfEmpty(0).Max() + 1;
            Historicos.Add(historico);
            Historicos.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
        }

        /// <summary>Makes the software house show the entry's (or another software house's) data.</summary>
        public void AplicaHistorico(SoftwareHouse historico)
        {
            if (historico == null)
                return;
            Codigo = historico.Codigo;
            IdFilial = historico.IdFilial;
            RazaoSocial = historico.RazaoSocial;
            CNPJ = historico.CNPJ;
            Contato = historico.Contato;
            Telefone = new Telefone { DDD = historico.Telefone.DDD, Numero = historico.Telefone.Numero, Ramal = historico.Telefone.Ramal };
            Email = historico.Email;
            TipoResponsavelGeracaoEvento = historico.TipoResponsavelGeracaoEvento;
            Inativo = historico.Inativo;
        }

        /// <summary>After saving: the history in month order, the deleted entries gone, the entries carrying the record's id.</summary>
        public void AjustaHistoricos()
        {
            Excluidos.Clear();
            Historicos.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
            foreach (var historico in Historicos)
                historico.Id = Id;
        }

        public void LimpaHistoricos()
        {
            Historicos.Clear();
        }

        /// <summary>A software house saved is equal to another copy of it (the same Id).</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (Id != 0 && obj != null && obj.GetType() == GetType() && ((SoftwareHouse) obj).Id == Id);

        public override int GetHashCode() => Id;
    }
}
