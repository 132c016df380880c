namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>An exam of a certificate: the exam (Exame) by its id, its procedure, date and validity, and (in a collective certificate) its employees.</summary>
    public class ExameEmpregado
    {
        public ExameEmpregado()
        {
        }

        public ExameEmpregado(Exame exame, bool obrigatorio, DateTime data)
        {
            Id = exame.Id;
            Obrigatorio = obrigatorio;
            Data = data;
        }

        public int Id { get; set; }

        public bool Obrigatorio { get; set; }

        public DateTime Data { get; set; }

        public DateTime Validade { get; set; }

        public uint IdProcedimento { get; set; }

        /// <summary>The employees (ids) who took the exam, in a collective certificate.</summary>
        public List<uint> Funcionarios { get; set; } = new List<uint>();
    }
}
