namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A personal document (RG, CTPS, ...) of a person the company pays.</summary>
    public class DocumentoColaborador
    {
        public string Tipo { get; set; }

        public string Numero { get; set; }

        public DateTime Emissao { get; set; }
    }
}
