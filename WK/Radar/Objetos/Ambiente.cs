namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// A work environment reported to eSocial, where it is (TipoLocal with its branch, cost centre or
    /// third party), with a month-dated history: each entry holds the environment as it was from its
    /// month on, and the environment itself shows the latest one.
    /// </summary>
    public class Ambiente
    {
        private EnderecoTerceiro endereco;
        private EnderecoExterior enderecoExterior;

        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public TipoLocal TipoLocal { get; set; }

        public string Descricao { get; set; }

        public int IdFilial { get; set; }

        public int IdCentroCusto { get; set; }

        public int IdTerceiro { get; set; }

        public bool Inativo { get; set; }

        /// <summary>The registration of a third party that is not registered (IdTerceiro zero).</summary>
        public TipoInscricao TipoInscricao { get; set; }

        public string NumeroInscricao { get; set; } = string.Empty;

        public string NomeTerceiro { get; set; } = string.Empty;

        /// <summary>The third party's address; cleared with null, it reads as an empty one.</summary>
        public EnderecoTerceiro Endereco
        {
            get { return endereco ?? (endereco = new EnderecoTerceiro()); }
            set { endereco = value; }
        }

        public EnderecoExterior EnderecoExterior
        {
            get { return enderecoExterior ?? (enderecoExterior = new EnderecoExterior()); }
            set { enderecoExterior = value; }
        }

        public List<HistoricoAmbiente> Historicos { get; set; } = new List<HistoricoAmbiente>();

        /// <summary>The history entries deleted while editing.</summary>
        public List<HistoricoAmbiente> Excluidos { get; set; } = new List<HistoricoAmbiente>();

        /// <summary>The month from which an environment with no history yet is in force.</summary>
        public MesAno HistoricoInicial { get; set; }

        [JsonIgnore]
        public MesAno UltimoHistorico => HistoricosMesAno.Ultimo(Historicos);

        public HistoricoAmbiente[] GetHistoricos() => Historicos.OrderBy(h => h.Inicio).ToArray();

        /// <summary>
        /// The entry in force in the month: the latest that starts by then, null where none does. An
        /// environment with no history yet is its own entry, from HistoricoInicial.
        /// </summary>
        public HistoricoAmbiente GetHistorico(MesAno mesAno)
        {
            if (Historicos.Count == 0)
                return new HistoricoAmbiente(this) { Inicio = HistoricoInicial };
            return HistoricosMesAno.EmVigor(Historicos, mesAno);
        }

        /// <summary>Puts the entry in the history in place of the one of the same id (or month); a deleted entry goes to Excluidos.</summary>
        public void AdicionaHistorico(HistoricoAmbiente historico)
        {
            HistoricosMesAno.Adiciona(Historicos, Excluidos, historico);
        }

        /// <summary>Makes the environment show the entry's (or another environment's) data.</summary>
        public void AplicaHistorico(Ambiente historico)
        {
            if (historico == null)
                return;
            Codigo = historico.Codigo;
            TipoLocal = historico.TipoLocal;
            Descricao = historico.Descricao;
            IdFilial = historico.IdFilial;
            IdCentroCusto = historico.IdCentroCusto;
            IdTerceiro = historico.IdTerceiro;
            Inativo = historico.Inativo;
            TipoInscricao = historico.TipoInscricao;
            NumeroInscricao = historico.NumeroInscricao;
            NomeTerceiro = historico.NomeTerceiro;
            Endereco = historico.Endereco;
            EnderecoExterior = historico.EnderecoExterior;
        }

        /// <summary>After saving: the history in month order, the deleted entries gone, the entries carrying the environment's id.</summary>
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

        /// <summary>An environment saved is equal to another copy of it (the same Id).</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (Id != 0 && obj != null && obj.GetType() == GetType() && ((Ambiente) obj).Id == Id);

        public override int GetHashCode() => Id;

        public string CodigoeSocial() => GetCodigoeSocial(Id);

        /// <summary>The code (codAmb) that eSocial knows the environment of that id by.</summary>
        public static string GetCodigoeSocial(int id) => id.ToString("D6");
    }
}
