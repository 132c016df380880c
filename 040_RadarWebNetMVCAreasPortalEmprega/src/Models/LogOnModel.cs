namespace RadarWebNetMVC.Models
{
    /// <summary>The sign-in form: company, code (or CPF) and password, and the record picked from a CPF's list.</summary>
    public class LogOnModel
    {
        public string Empresa { get; set; }

        public string Codigo { get; set; }

        public string Senha { get; set; }

        public bool ContribuinteIndividual { get; set; }

        public bool CpfFuncionario { get; set; }

        public uint CodigoSelecaoFuncionario { get; set; }
    }
}
