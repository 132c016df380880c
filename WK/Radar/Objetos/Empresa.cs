namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A company of the database, with its movement period and lock month.</summary>
    public class Empresa
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string Cnpj { get; set; }

        public MesAno InicioMovimentacao { get; set; }

        public MesAno TerminoMovimentacao { get; set; }

        public MesAno BloquearAte { get; set; }

        /// <summary>The month up to which postings into accounting are locked.</summary>
        public MesAno BloquearIntegracaoAte { get; set; }

        /// <summary>The modules installed for the company (Radar Ponto, Radar Folha).</summary>
        public List<Modulo> Modulos { get; set; } = new List<Modulo>();

        /// <summary>Whether the company may be reached through the web portal.</summary>
        public bool DisponibilizarWeb { get; set; }

        /// <summary>Whether the collective agreement lets the employees punch the clock on the web.</summary>
        public bool PermiteMarcacaoWeb { get; set; }

        public bool PossuiModulo(Modulo modulo) => Modulos.Contains(modulo);

        public override string ToString() => string.Format("{0} - {1}", Codigo, Nome);
    }
}
