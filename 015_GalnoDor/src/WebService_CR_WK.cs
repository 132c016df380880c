/*
 * Static entry points that open a fresh service client per call, make one request, copy the reply
 * into a local object and dispose the client; endpoint discovery failures from Helper propagate to
 * the caller.
 */
using System.Security;
using Microsoft.Win32;
using GalnoDor.Utils;

namespace GalnoDor
{
    public class WebService_CR_WK
    {
        public static DadosValidacaoLogin ValidaLogin(string sUsuario, string sSenha, bool crypto = false)
        {
            DadosValidacaoLogin dadosValidacaoLogin = new DadosValidacaoLogin();
            // Only the hash is sent; the crypto flag is passed through unchanged.
            var sSenhaCriptografada = Helper.Cryptography(sSenha);
            using (var wkWebService = Helper.GetCRServiceClient())
            {
                var resultado = wkWebService.ValidaLogin(sUsuario, sSenhaCriptografada, crypto);
                dadosValidacaoLogin.SetDadosRetornoValidacaoLogin(resultado);
            }
            return dadosValidacaoLogin;
        }
        public static DadosWSRadar GetDadosWSRadar(string sUsuario)
        {
            DadosWSRadar dadosWSRadar = new DadosWSRadar();
            using (var wkWebService = Helper.GetCRServiceClient())
            {
                var resultado = wkWebService.GetDadosWSRadar(sUsuario);
                dadosWSRadar.SetDadosRetornoCR(resultado);
            }
            return dadosWSRadar;
        }


    }
}
