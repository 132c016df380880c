/*
 * Builds and sends Tinus requests. ipy strips the data message's outer element and XML
 * declaration, then wraps what remains as the Arg child of a prefixed operation element inside a
 * SOAP envelope. ipz, iqa and iqc pass the message to iqd with a SOAP action path and codes 0, 1
 * and 2, for sending a lot, querying a lot and querying an NFS-e by RPS.
 */
using System;

internal partial class Module1
{
    internal static unsafe string ipy(CConexaoTinus* c, string sDadosMsg, ushort iTipoRequest)
    {
        string sNomeMetodo = string.Empty;
        string sNomePrefixo = "tin";
        // The prefix is tin, or www2 when nfo returns 2. The namespace it binds comes from ipu.
        if ((nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2 ? 1 : 0) != 0)
        {
            sNomePrefixo = "www2";
        }

        // Each code removes its wrapper's start and end tags by exact text match, so a start tag
        // with other attributes or spacing stays in place. Code 4 also strips the Tinus default
        // namespace attribute from inner elements. Code 3 and unknown codes leave the method name
        // empty.
        switch (iTipoRequest)
        {
            case 0:
                {
                    sNomeMetodo = "RecepcionarLoteRps";
                    sDadosMsg = sDadosMsg.Replace("</EnviarLoteRpsEnvio>", "");
                    sDadosMsg = sDadosMsg.Replace("<EnviarLoteRpsEnvio xmlns=\"http://www.tinus.com.br\">", "");
                    break;
                }
            case 1:
                {
                    sNomeMetodo = "ConsultarLoteRps";
                    sDadosMsg = sDadosMsg.Replace("</ConsultarLoteRpsEnvio>", "");
                    sDadosMsg = sDadosMsg.Replace("<ConsultarLoteRpsEnvio xmlns=\"http://www.tinus.com.br\">", "");
                    break;
                }
            case 2:
                {
                    sNomeMetodo = "ConsultarNfsePorRps";
                    sDadosMsg = sDadosMsg.Replace("</ConsultarNfseRpsEnvio>", "");
                    sDadosMsg = sDadosMsg.Replace("<ConsultarNfseRpsEnvio xmlns=\"http://www.tinus.com.br\">", "");
                    break;
                }
            case 3:
                {
                    break;
                }
            case 4:
                {
                    sNomeMetodo = "CancelarNfse";
                    sDadosMsg = sDadosMsg.Replace("</CancelarNfseEnvio>", "");
                    sDadosMsg = sDadosMsg.Replace("<CancelarNfseEnvio xmlns=\"http://www.tinus.com.br\">", "");
                    sDadosMsg = sDadosMsg.Replace("xmlns=\"http://www.tinus.com.br\"", "");
                    break;
                }
            default:
                break;
        }

        sDadosMsg = sDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
        object[] args = new object[] { ipu(c), sNomeMetodo, sDadosMsg, sNomePrefixo };
        // Placeholder 3 is the prefix, 0 its namespace, 1 the operation and 2 the cleaned message,
        // which goes in as raw XML without escaping.
        string sMensagemEnvio = string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:{3}=\"{0}\" xmlns:xd=\"http://www.w3.org/2000/09/xmldsig#\"><soapenv:Body><{3}:{1}><{3}:Arg>{2}</{3}:Arg></{3}:{1}></soapenv:Body></soapenv:Envelope>", args);
        return sMensagemEnvio;
    }

    internal static unsafe string ipz(CConexaoTinus* c, string sURL, string sDadosMsg)
    {
        return iqd(c, sDadosMsg, sURL, "/WSNFSE.RecepcionarLoteRps.RecepcionarLoteRps", 0);
    }

    internal static unsafe string iqa(CConexaoTinus* c, string sURL, string sDadosMsg)
    {
        return iqd(c, sDadosMsg, sURL, "/WSNFSE.ConsultarLoteRps.ConsultarLoteRps", 1);
    }

    internal static unsafe string iqc(CConexaoTinus* c, string sURL, string sDadosMsg)
    {
        return iqd(c, sDadosMsg, sURL, "/WSNFSE.ConsultarNfsePorRps.ConsultarNfsePorRps", 2);
    }

}
