namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>An exam of a certificate: the exam (Exame) by its id, and how long it holds.</summary>
    public class ExameASO
    {
        public int Id { get; set; }

        public DateTime Validade { get; set; }
    }
}
