/*
 * Shared fields of every deadline notice: the employee by id and code, the kind, the due and
 * notice dates, and whether it was read.
 */
namespace WK.Radar.Objetos.Avisos
{
    using System;

    /// <summary>A notice kept for an employee to read.</summary>
    public abstract class AvisoVencimento
    {
        public int Id { get; set; }

        public int IdEmpregado { get; set; }

        public int CodigoEmpregado { get; set; }

        public TipoOcorrenciaVencimento TipoOcorrenciaVencimento { get; set; }

        public DateTime DataVencimento { get; set; }

        public DateTime DataAviso { get; set; }

        public bool Lido { get; set; }
    }
}
