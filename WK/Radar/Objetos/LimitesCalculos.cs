namespace WK.Radar.Objetos
{
    /// <summary>The months the company's payroll was calculated in (Inicio to Fim); MinValue when none was.</summary>
    public class LimitesCalculos
    {
        public MesAno Inicio { get; set; }

        public MesAno Fim { get; set; }

        public bool TemCalculos => Fim != MesAno.MinValue;

        /// <summary>Whether the month lies within the calculated months.</summary>
        public bool Contem(MesAno mesAno) => TemCalculos && mesAno >= Inicio && mesAno <= Fim;

        public override string ToString() => TemCalculos ? $"{Inicio} a {Fim}" : "(nenhum cálculo)";
    }
}
