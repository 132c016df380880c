namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A work-accident report (CAT) of an employee. Its code is the accident's month and a number
    /// within it; a deleted CAT that was reported to eSocial stays, marked Excluido.
    /// </summary>
    public class CAT : IComparable<CAT>
    {
        public uint Id { get; set; }

        public ChaveComposta Codigo { get; set; }

        public uint IdFuncionario { get; set; }

        public TipoCAT TipoCAT { get; set; }

        public DateTime DataHoraAcidente { get; set; }

        public TipoAcidente TipoAcidente { get; set; }

        public DateTime UltimoDiaTrabalhado { get; set; }

        public string NumeroCAT { get; set; }

        /// <summary>The accident's code (eSocial table 24).</summary>
        public int CodigoAcidente { get; set; }

        /// <summary>The causing agents (eSocial table 14).</summary>
        public List<int> AgenteCausador { get; set; } = new List<int>();

        public List<ParteAtingida> PartesAtingidas { get; set; } = new List<ParteAtingida>();

        public int IdCID { get; set; }

        /// <summary>What caused the accident (eSocial table 15).</summary>
        public int SituacaoGeradora { get; set; }

        public bool Excluido { get; set; }

        public IEnumerable<ParteAtingida> GetPartesAtingidas() => PartesAtingidas ?? Enumerable.Empty<ParteAtingida>();

        /// <summary>The code the CAT's eSocial records carry.</summary>
        public static string GetCodigoeSocial(uint id) => "CAT" + id.ToString("000000");

        public string CodigoeSocial() => GetCodigoeSocial(Id);

        /// <summary>By the accident's date and time, then by code.</summary>
        public int CompareTo(CAT other)
        {
            if (other == null)
                return 1;
            int c = DataHoraAcidente.CompareTo(other.DataHoraAcidente);
            return c != 0 ? c : Codigo.CompareTo(other.Codigo);
        }

        /// <summary>The same stored CAT (by id); a new one equals only itself.</summary>
        public override bool Equals(object obj) => obj is CAT cat && (ReferenceEquals(this, cat) || (Id != 0 && Id == cat.Id));

        public override int GetHashCode() => (int) Id;
    }
}
