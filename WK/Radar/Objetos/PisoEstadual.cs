namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A state wage floor: a code, a description and its classes of workers.</summary>
    public class PisoEstadual
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public List<PisoEstadualClasse> Classes { get; set; } = new List<PisoEstadualClasse>();

        public PisoEstadualClasse[] GetClasses() => Classes.ToArray();

        public void SetClasses(PisoEstadualClasse[] classes)
        {
            Classes = new List<PisoEstadualClasse>(classes);
        }
    }
}
