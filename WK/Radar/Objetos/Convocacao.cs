namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// A call-up of an intermittent worker: when it was made, accepted or refused (by what means and
    /// why), the service period, its payment, weekdays and workplace. A call-up with eSocial events
    /// sent is not removed but marked Excluido.
    /// </summary>
    public class Convocacao
    {
        public uint Id { get; set; }

        /// <summary>The month of the call and the call's position within it.</summary>
        public ChaveComposta Codigo { get; set; }

        public uint IdFuncionario { get; set; }

        public DateTime DataConvocacao { get; set; }

        public DateTime DataAceite { get; set; }

        public DateTime DataRecusa { get; set; }

        public int IdMeioComunicacao { get; set; }

        public Complementos ComplementoComunicacao { get; set; } = new Complementos();

        public int IdMotivoRecusa { get; set; }

        public Complementos ComplementoMotivo { get; set; } = new Complementos();

        public DateTime Pagamento { get; set; }

        public DateTime InicioPrestacao { get; set; }

        public DateTime TerminoPrestacao { get; set; }

        /// <summary>The months of the service period, which the lock checks compare.</summary>
        [JsonIgnore]
        public MesAno InicioPeriodo => new MesAno(InicioPrestacao);

        [JsonIgnore]
        public MesAno TerminoPeriodo => new MesAno(TerminoPrestacao);

        public string DescricaoJornada { get; set; }

        public List<DayOfWeek> DiasSemana { get; set; } = new List<DayOfWeek>();

        public TipoLocalIntermitente LocalTrabalho { get; set; }

        /// <summary>The calculation the call-up was paid in (0: none).</summary>
        public int IdCalculo { get; set; }

        public bool Excluido { get; set; }

        public string CodigoeSocial() => Id == 0 ? string.Empty : GetCodigoeSocial(Id);

        /// <summary>The code the call-up's eSocial records carry.</summary>
        public static string GetCodigoeSocial(uint id) => "CNV" + id.ToString("000000");

        /// <summary>A call-up saved is equal to another copy of it (the same Id).</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (Id != 0 && obj is Convocacao outra && outra.Id == Id);

        public override int GetHashCode() => (int) Id;
    }
}
