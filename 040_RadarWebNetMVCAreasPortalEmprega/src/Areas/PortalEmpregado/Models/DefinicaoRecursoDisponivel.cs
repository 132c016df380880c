namespace RadarWebNetMVC.Areas.PortalEmpregado.Models
{
    /// <summary>A section of the portal (DADOS_PESSOAIS, FERIAS, ...) and whether the company turned it on; the name is the role the pages require.</summary>
    public class DefinicaoRecursoDisponivel
    {
        public int Id { get; set; }

        public string Recurso { get; set; }

        public bool Disponivel { get; set; }
    }
}
