namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A calculation of the company, with the days its time keeping covers.</summary>
    public class Calculo
    {
        public int Id { get; set; }

        public DateTime InicioPonto { get; set; }

        public DateTime FinalPonto { get; set; }

        /// <summary>The payroll month calculated.</summary>
        public MesAno Competencia { get; set; }

        /// <summary>The weekly kinds of payroll (none here).</summary>
        public static TipoFolha FolhasSemanais => TipoFolha.Nenhum;

        /// <summary>The fortnightly kinds of payroll (none here).</summary>
        public static TipoFolha FolhasQuinzenais => TipoFolha.Nenhum;
    }
}
