namespace RadarWebNetMVC.Areas.PortalEmpregado.Models
{
    /// <summary>One record of a CPF offered to pick from at sign-in.</summary>
    public class SelecaoEmpregadoModel
    {
        public string Nome { get; set; }

        public int Codigo { get; set; }

        public string DataAdmissao { get; set; }

        public string Filial { get; set; }
    }
}
