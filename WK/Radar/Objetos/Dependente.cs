namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A dependent of an employee.</summary>
    public class Dependente
    {
        public string Nome { get; set; }

        public string Parentesco { get; set; }

        public DateTime DataNascimento { get; set; }

        public string Cpf { get; set; }
    }
}
