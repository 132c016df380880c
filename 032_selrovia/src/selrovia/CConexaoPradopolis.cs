using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using selrovia.PradopolisHomologacao;
using selrovia.PradopolisProducao;
using selrovia.Validacao;
using System.ServiceModel;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura de Pradopolis
    [ComVisible(false)]
    [Serializable]
    public class CConexaoPradopolis : CConexaoNFSeBase
    {
        #region DEFINIÇÕES

        //
        // Resumo:
        //     Retorna string contento tag da ID RPS para cancelamento do provedor do parâmetro
        protected override string ObterTagIDPrestador()
        {
            // Path, relative to the declaration, to the RPS identification used when cancelling.
            return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
        }        

        //
        // Resumo:
        //     Método responsável por retornar o protocolo da mensagem Cancelar
        protected override string[] ObterTagCodigoVerificacao()
        {
            // The two returned entries are the tag names where the base class looks for the
            // verification code.
            string[] arrTags = new string[2];
            arrTags[0] = "A31";
            arrTags[1] = "A32";

            return arrTags;
        }

        //
        // Resumo:
        //     Retorna string contento tag de data/hora da confirmação do envio no provedor do parâmetro
        protected override string ObterTagDtHoraRetornoEnvioNfse()
        {
            return "DataHora";
        }
        #endregion
        #region INTERFACE
        //
        // Resumo:
        //     Método responsável por salvar o cabeçalho
        //
        // Parâmetros:
        //   eCabec:
        //     The e cabec.
        //
        //     "cabecalho"
        protected override void SalvaCabecProvedor(XmlElement eCabec)
        {            
            // No null check is made here, unlike the other providers, so a missing header element
            // throws.
            eCabec.SetAttribute("xmlns", StrXMLNS());
            eCabec.SetAttribute("versao", this.StrCabVersao());
            eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
        }

        //
        // Resumo:
        //     Realiza ajustes/inclusões na estrutura do xml do lote.
        //
        // Parâmetros:
        //   eLote:
        //     eLote de rps cabec do xml de dados.
        //
        //   sNumLote:
        //     Número do Lote que será enviado.
        //
        //     "LoteRps"
        //
        //     "Lote_152509"
        protected override void SalvaAssinaturaLoteProvedor(XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                // Id is the signature reference; lot 152509 becomes "Lote_152509". The versao
                // attribute is also required on the lot.
                eLote.SetAttribute("Id", $"Lote_{sNumLote}");
                eLote.SetAttribute("versao", this.StrAssVersao());
            }
        }

        //
        // Resumo:
        //     Retorna o link de NFSE a ser exibida para o usuário.
        //
        // Parâmetros:
        //   docXML:
        //     Resposta do consultar RPS.
        protected override string ObterLinkRetorno(XmlDocument docXML)
        {
            string nro = this.ObterNo("Numero", docXML, 0, "InfNfse", true).InnerText;
            string ash = this.ObterNo("CodigoVerificacao", docXML, 0, "InfNfse", true).InnerText;
            string cnpj = this.ObterNo("Cnpj", docXML, 0, "CpfCnpj", true).InnerText;
            // The hash parameter is the Id attribute of InfNfse; without that attribute
            // GetNamedItem returns null and this line throws.
            string manufacti = this.ObterNo("InfNfse", docXML, 0, "Nfse", true).Attributes.GetNamedItem("Id").Value;

            // The host is fixed and is the same for test and production.
            return "http://203.0.113.10:5661/issweb/formGerarNF.jsf" + $"?nroNota={nro}&codVerificacao={ash}&cnpj={cnpj}&hash={manufacti}";            
        }

        #endregion
    }
}
