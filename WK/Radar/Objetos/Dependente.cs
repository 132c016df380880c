/*
 * An employee's dependant, linked by IdFuncionario; the birth date may be unknown.
 */
namespace WK.Radar.Objetos
{
    using System;

    /// <summary>An employee's dependant.</summary>
    public class Dependente
    {
        public int Id { get; set; }

        public int IdFuncionario { get; set; }

        public string Nome { get; set; }

        public string Parentesco { get; set; }

        public DateTime? DataNascimento { get; set; }

        public string Cpf { get; set; }
    }
}
