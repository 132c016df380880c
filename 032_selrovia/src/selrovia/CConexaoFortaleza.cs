using System;
using System.Runtime.InteropServices;
using System.Security;
using selrovia.Fortaleza_Hom;
using selrovia.Fortaleza_Pro;
using selrovia.Validacao;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura de fortaleza
    [ComVisible(false)]
    [Serializable]
    public class CConexaoFortaleza : CConexaoNFSeBase
    {
        //
        // Resumo:
        //     Método responsável por chamar o método de cancelamento de nota do
        //     Webservice d prefeitura do parâmetro
        [ComVisible(false)]
        protected override string ComandarWebService_CancelarNfse(string sURL, string sDadosMsg)
        {
            // iHomologacaoProducao == 2 selects the test (homologação) proxy; any other value
            // falls through to production.
            if (this.DadosConfiguracao.iHomologacaoProducao == 2)
            {
                Fortaleza_Hom.ServiceGinfesImplServiceService serviceGinfesImplServiceService = new Fortaleza_Hom.ServiceGinfesImplServiceService();
                this.SetHeader(serviceGinfesImplServiceService, sURL);
                return serviceGinfesImplServiceService.CancelarNfse(sDadosMsg);
            }
            // Both proxies expose the same CancelarNfse call; only the generated class, and so its
            // default endpoint, differs. SetHeader receives the configured URL for either one.
            Fortaleza_Pro.ServiceGinfesImplServiceService serviceGinfesImplServiceService2 = new Fortaleza_Pro.ServiceGinfesImplServiceService();
            this.SetHeader(serviceGinfesImplServiceService2, sURL);
            return serviceGinfesImplServiceService2.CancelarNfse(sDadosMsg);
        }
    }
}
