namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using WK.Objetos;

    /// <summary>An agreement's clause putting employees under an hour bank.</summary>
    public class ClausulaBancoDeHoras
    {
        public ushort IdBancoDeHoras { get; set; }

        public Periodo Vigencia { get; set; } = new Periodo();

        public List<ushort> Filiais { get; set; } = new List<ushort>();
    }
}
