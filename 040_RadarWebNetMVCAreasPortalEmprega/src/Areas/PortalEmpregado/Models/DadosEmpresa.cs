namespace RadarWebNetMVC.Areas.PortalEmpregado.Models
{
    /// <summary>What the sign-in checks of an installed company.</summary>
    public class DadosEmpresa
    {
        public string Empresa { get; set; }

        public bool BaseEncontrada { get; set; }

        public bool BaseConvertida { get; set; }

        public bool DisponibilizarWeb { get; set; }
    }
}
