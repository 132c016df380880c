/*
 * Holds the three flags of a login check, copied from the service's data-contract object of the
 * same name.
 */
using System.Security;
using Microsoft.Win32;



namespace GalnoDor
{
    public class DadosValidacaoLogin
    {
        public bool LoginValido { get; set; }
        public bool UsuarioIsAtivo { get; set; }
        public bool LoginDisponivel { get; set; }

        /// <summary>
        /// A null resultado throws before any flag is set.
        /// </summary>
        public void SetDadosRetornoValidacaoLogin(CRService.DadosValidacaoLogin resultado)
        {
            this.LoginValido = resultado.LoginValido;
            this.UsuarioIsAtivo = resultado.UsuarioIsAtivo;
            this.LoginDisponivel = resultado.LoginDisponivel;
        }

    }
}
