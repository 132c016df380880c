namespace WK.Radar.Objetos
{
    /// <summary>The period of validity of a company's licence of use (LUT), kept under company 0 by the company's id.</summary>
    public class LicencaUso
    {
        public int Id { get; set; }

        public MesAno Inicio { get; set; }

        public MesAno Termino { get; set; }
    }
}
