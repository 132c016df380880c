/*
 * Identifies a stored eSocial event by company, record type, record, branch and event. Compara
 * orders keys field by field in that order, and the relational operators, == and Equals all use
 * it. A null key sorts below every key, and ToString leaves the type out.
 */
namespace WK.Radar.eSocial
{
    /// <summary>Where an event is kept: company, record type, record, branch and event.</summary>
    public class ChaveEventoeSocial
    {
        public ChaveEventoeSocial()
        {
        }

        public ChaveEventoeSocial(int empresa, TipoRegistroeSocial tipo, int idRegistro, int idFilial, int idEvento)
        {
            Empresa = empresa;
            Tipo = tipo;
            IdRegistro = idRegistro;
            IdFilial = idFilial;
            IdEvento = idEvento;
        }

        public int Empresa { get; set; }

        public TipoRegistroeSocial Tipo { get; set; }

        public int IdRegistro { get; set; }

        public int IdFilial { get; set; }

        public int IdEvento { get; set; }

        /// <summary>No event: below every event's key.</summary>
        public static readonly ChaveEventoeSocial MinValue = new ChaveEventoeSocial();

        private static int Compara(ChaveEventoeSocial a, ChaveEventoeSocial b)
        {
            // The same reference, including two nulls, compares equal; otherwise null is the
            // smallest.
            if (ReferenceEquals(a, b)) return 0;
            if (a is null) return -1;
            if (b is null) return 1;
            // The first field that differs decides: (1, S2210, 5, 1, 9) is below (1, S2210, 5, 2,
            // 0) because the branch decides before the event is compared.
            int c = a.Empresa.CompareTo(b.Empresa);
            // Types compare by their declaration order in TipoRegistroeSocial, not by event
            // number, so S3000 sorts before S1000.
            if (c == 0) c = a.Tipo.CompareTo(b.Tipo);
            if (c == 0) c = a.IdRegistro.CompareTo(b.IdRegistro);
            if (c == 0) c = a.IdFilial.CompareTo(b.IdFilial);
            return c != 0 ? c : a.IdEvento.CompareTo(b.IdEvento);
        }

        public static bool operator >(ChaveEventoeSocial a, ChaveEventoeSocial b) => Compara(a, b) > 0;

        public static bool operator <(ChaveEventoeSocial a, ChaveEventoeSocial b) => Compara(a, b) < 0;

        /// <summary>
        /// Compares field values, so two separate instances with the same fields are equal; key ==
        /// null is true only for a null key.
        /// </summary>
        public static bool operator ==(ChaveEventoeSocial a, ChaveEventoeSocial b) => Compara(a, b) == 0;

        public static bool operator !=(ChaveEventoeSocial a, ChaveEventoeSocial b) => Compara(a, b) != 0;

        public override bool Equals(object obj) => obj is ChaveEventoeSocial outra && this == outra;

        /// <summary>
        /// Uses only IdRegistro and IdEvento, which equal keys always share: IdRegistro 2 and
        /// IdEvento 5 give 794 ^ 5 = 799.
        /// </summary>
        public override int GetHashCode() => (IdRegistro * 397) ^ IdEvento;

        /// <summary>"company-record-branch-event", as the panel takes it.</summary>
        public override string ToString() => string.Format("{0}-{1}-{2}-{3}", Empresa, IdRegistro, IdFilial, IdEvento);
    }
}
