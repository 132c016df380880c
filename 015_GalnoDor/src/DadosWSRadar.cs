/*
 * Holds the connection settings the remote service returns for one user, copied field by field
 * from the service's DadosWSRadar contract object.
 */
namespace GalnoDor
{
    public class DadosWSRadar
    {
        public string UrlWSRadar { get; set; }
        public string UsernameRadar { get; set; }
        public string BaseDadosRadar { get; set; }
        public string PasswordRadar { get; set; }
        public string UrlClienteRW { get; set; }

        /// <summary>
        /// Overwrites all five properties; a null resultado throws before any is set.
        /// </summary>
        public void SetDadosRetornoCR(CRService.DadosWSRadar resultado)
        {
            this.UrlWSRadar = resultado.UrlWSRadar;
            this.UsernameRadar = resultado.UsernameRadar;
            this.BaseDadosRadar = resultado.BaseDadosRadar;
            this.PasswordRadar = resultado.PasswordRadar;
            this.UrlClienteRW = resultado.UrlClienteRW;
        }

    }
}
