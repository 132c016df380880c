namespace WK.Radar.Objetos.eSocial.Soc
{
    /// <summary>The company's access to the SOC service: the web service user and the SOC codes.</summary>
    public class ParametrosSOC
    {
        public int Id { get; set; }

        public string Usuario { get; set; }

        public string Senha { get; set; }

        public string CodigoEmpresa { get; set; }

        public string CodigoEmpresaPrincipal { get; set; }

        public string CodigoResponsavel { get; set; }

        public string CodigoUsuario { get; set; }
    }
}
