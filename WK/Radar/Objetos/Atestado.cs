namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// A type of medical certificate: its kind, its validity in months (years × 12 + months) and the
    /// job positions it applies to (none: all of them).
    /// </summary>
    public class Atestado : IAtestado
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public TipoAtestadoExame TipoAtestado { get; set; }

        /// <summary>The validity in months.</summary>
        public ushort Validade { get; set; }

        /// <summary>The ids of the job positions; empty for all.</summary>
        public List<int> Cargos { get; set; } = new List<int>();

        [JsonIgnore]
        public ushort Anos => (ushort) (Validade / 12);

        [JsonIgnore]
        public ushort Meses => (ushort) (Validade % 12);

        [JsonIgnore]
        public ushort ValidadeAnos => Anos;

        /// <summary>The validity in words: "2 anos e 3 meses".</summary>
        [JsonIgnore]
        public string ValidadeExtenso
        {
            get
            {
                var partes = new List<string>();
                if (Anos > 0)
                    partes.Add(Anos + (Anos == 1 ? " ano" : " anos"));
                if (Meses > 0)
                    partes.Add(Meses + (Meses == 1 ? " mês" : " meses"));
                return string.Join(" e ", partes);
            }
        }

        /// <summary>Whether it applies to the job position (all do where none is named).</summary>
        public bool TemCargo(int idCargo) => Cargos.Count == 0 || Cargos.Contains(idCargo);

        public int[] GetCargos() => Cargos.ToArray();

        public void LimpaCargos() => Cargos.Clear();

        public void AdicionaCargos(params int[] cargos) => Cargos.AddRange(cargos.Except(Cargos));

        /// <summary>A certificate or exam type saved is equal to another copy of it (the same Id).</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (Id != 0 && obj != null && obj.GetType() == GetType() && ((Atestado) obj).Id == Id);

        public override int GetHashCode() => Id;
    }
}
