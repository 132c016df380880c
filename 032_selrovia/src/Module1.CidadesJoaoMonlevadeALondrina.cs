using System;
using System.Runtime.InteropServices;

partial class Module1
{
    [DllImport("ctasetup", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "CWKDadosDF_MestreNFSe_CObterDocPrestador")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern sbyte nfo(ref CWKDadosDF_MestreNFSe NF);

    [DllImport("ctasetup", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "DadosBaseLinx_ChaveDeAcesso")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern IntPtr ngg(ref ATL.cg NF);

    [DllImport("ctasetup", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "CONFIGURACAO_CPathSchemasGrupo")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern IntPtr ngg(ref ATL.cg NF , int nNumero);

    /// <summary>  
    /// Realiza o envio do lote de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL WebService</param>  
    /// <param name="sDadosMsg">XML com RPSs do Lote a ser enviado</param>  
    /// <returns>XML de resposta do webservice</returns>  
    static internal string idq(CConexaoJoaoMonlevade c, string sURL, string sDadosMsg)
    {
        try
        {
            string sResp;
            // hdw picks the test or the live client. The two clients are separate generated types,
            // so the code is duplicated rather than shared.
            if (c.hdw())
            {
                selrovia.Simplissweb_Homologacao.NfseService oNC = new selrovia.Simplissweb_Homologacao.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_Homologacao.EnviarLoteRpsEnvio eNFSe = new selrovia.Simplissweb_Homologacao.EnviarLoteRpsEnvio();

                // The incoming XML must match the generated request type, using the root settings
                // from hdx. Otherwise Deserialize throws and the error goes up to the caller.
                eNFSe = (selrovia.Simplissweb_Homologacao.EnviarLoteRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                // The test branch passes ido as the second argument and the live branch passes
                // idp. Keep each value with its own endpoint.
                selrovia.Simplissweb_Homologacao.EnviarLoteRpsResposta passou = oNC.RecepcionarLoteRps(eNFSe, c.ido());

                // Both branches pass the same root name here, so callers see one reply shape on
                // either endpoint.
                sResp = c.SerializarComRaiz(passou, passou.GetType(), "RecepcionarLoteRpsResposta");
            }
            else
            {
                selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService oNC = new selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_JoaoMonlevade_Pro.EnviarLoteRpsEnvio eNFSe = new selrovia.Simplissweb_JoaoMonlevade_Pro.EnviarLoteRpsEnvio();

                eNFSe = (selrovia.Simplissweb_JoaoMonlevade_Pro.EnviarLoteRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_JoaoMonlevade_Pro.EnviarLoteRpsResposta passou = oNC.RecepcionarLoteRps(eNFSe, c.idp());

                sResp = c.SerializarComRaiz(passou, passou.GetType(), "RecepcionarLoteRpsResposta");
            }

            return sResp;
        }
        catch (Exception ex)
        {
            // Rethrowing this way replaces the stack trace with this method's, so callers see the
            // failure as raised here.
            throw ex;
        }
    }

    /// <summary>  
    /// Realiza a consulta do lote de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL webservice</param>  
    /// <param name="sDadosMsg">XML com lote de r.p.s. a serem consultados</param>  
    /// <returns>XML de resposta do webservice</returns>  
    static internal string idr(CConexaoJoaoMonlevade c, string sURL, string sDadosMsg)
    {
        try
        {
            string sResp;
            if (c.hdw())
            {
                selrovia.Simplissweb_Homologacao.NfseService oNC = new selrovia.Simplissweb_Homologacao.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsEnvio eNFSe = new selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsEnvio();

                eNFSe = (selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsResposta passou = oNC.ConsultarSituacaoLoteRps(eNFSe, c.ido());

                // This root name matches the one the production branch passes, so test and
                // live replies come back under the same element name.
                sResp = c.SerializarComRaiz(passou, passou.GetType(), "ConsultarSituacaoLoteRpsResposta");
            }
            else
            {
                selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService oNC = new selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarSituacaoLoteRpsEnvio eNFSe = new selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarSituacaoLoteRpsEnvio();

                eNFSe = (selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarSituacaoLoteRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarSituacaoLoteRpsResposta passou = oNC.ConsultarSituacaoLoteRps(eNFSe, c.idp());

                sResp = c.SerializarComRaiz(passou, passou.GetType(), "ConsultarSituacaoLoteRpsResposta");
            }

            return sResp;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>  
    /// Executa a consulta do lote de r.p.s., tratando o retorno do método, retornando no formato do sistema  
    /// </summary>  
    /// <param name="sURL">URL webservice</param>  
    /// <param name="sDadosMsg">XML com lote r.p.s. a serem consultados</param>  
    /// <returns>XML de resposta no formato do sistema</returns>  
    static internal string ids(CConexaoJoaoMonlevade c, string sURL, string sDadosMsg)
    {
        // The caller sends a batch query message. Swapping the root name turns it into a status
        // query with the same body, so the status check runs first.
        string sDadosMsgAux = sDadosMsg.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
        string sResp01 = c.jix(sDadosMsgAux);

        // Only a batch whose status reply carries Situacao 4 is queried in full. Any other status
        // reply is returned as the answer, renamed to look like a batch query reply.
        if (sResp01.Contains("<Situacao>4</Situacao>"))
        {

            try
            {
                string sResp;
                if (c.hdw())
                {
                    selrovia.Simplissweb_Homologacao.NfseService oNC = new selrovia.Simplissweb_Homologacao.NfseService();

                    c.jiz(oNC, sURL);

                    selrovia.Simplissweb_Homologacao.ConsultarLoteRpsEnvio eNFSe = new selrovia.Simplissweb_Homologacao.ConsultarLoteRpsEnvio();

                    eNFSe = (selrovia.Simplissweb_Homologacao.ConsultarLoteRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                    selrovia.Simplissweb_Homologacao.ConsultarLoteRpsResposta passou = oNC.ConsultarLoteRps(eNFSe, c.ido());

                    sResp = c.SerializarComRaiz(passou, passou.GetType(), "ConsultarLoteRpsResposta");
                }
                else
                {
                    selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService oNC = new selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService();

                    c.jiz(oNC, sURL);

                    selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarLoteRpsEnvio eNFSe = new selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarLoteRpsEnvio();

                    eNFSe = (selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarLoteRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                    selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarLoteRpsResposta passou = oNC.ConsultarLoteRps(eNFSe, c.idp());

                    sResp = c.SerializarComRaiz(passou, passou.GetType(), "ConsultarLoteRpsResposta");
                }
                return sResp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        else
        {
            string sRet = "";
            // The renamed status reply stands in for the batch query reply, so callers parse one
            // root element name whichever branch ran.
            sRet = sResp01.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
            return sRet;
        }
    }

    /// <summary>  
    /// Executa a consulta da nfse por rps, atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL webservice</param>  
    /// <param name="sDadosMsg">XML com numero do rps a ser consultado</param>  
    static internal string idt(CConexaoJoaoMonlevade c, string sURL, string sDadosMsg)
    {
        try
        {
            string sResp;
            if (c.hdw())
            {
                selrovia.Simplissweb_Homologacao.NfseService oNC = new selrovia.Simplissweb_Homologacao.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_Homologacao.ConsultarNfseRpsEnvio eNFSe = new selrovia.Simplissweb_Homologacao.ConsultarNfseRpsEnvio();

                eNFSe = (selrovia.Simplissweb_Homologacao.ConsultarNfseRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_Homologacao.ConsultarNfseRpsResposta passou = oNC.ConsultarNfsePorRps(eNFSe, c.ido());

                // Both branches use the same root name, which is not the name of the reply type.
                sResp = c.SerializarComRaiz(passou, passou.GetType(), "ConsultarNfseLoteRpsResposta");
            }
            else
            {
                selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService oNC = new selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarNfseRpsEnvio eNFSe = new selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarNfseRpsEnvio();

                eNFSe = (selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarNfseRpsEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_JoaoMonlevade_Pro.ConsultarNfseRpsResposta passou = oNC.ConsultarNfsePorRps(eNFSe, c.idp());

                sResp = c.SerializarComRaiz(passou, passou.GetType(), "ConsultarNfseLoteRpsResposta");
            }

            return sResp;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>  
    /// Executa o cancelamento de nfse de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL webservice</param>  
    /// <param name="sDadosMsg">XML com dados da nfse a ser cancelada e seu r.p.s.</param>  
    /// <returns>XML de resposta do webservice</returns>  
    static internal string idv(CConexaoJoaoMonlevade c, string sURL, string sDadosMsg)
    {
        try
        {
            string sResp;
            if (c.hdw())
            {
                selrovia.Simplissweb_Homologacao.NfseService oNC = new selrovia.Simplissweb_Homologacao.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_Homologacao.CancelarNfseEnvio eNFSe = new selrovia.Simplissweb_Homologacao.CancelarNfseEnvio();

                eNFSe = (selrovia.Simplissweb_Homologacao.CancelarNfseEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_Homologacao.CancelarNfseResposta passou = oNC.CancelarNfse(eNFSe, c.ido());

                // The cancel reply is written under the name "CancelarNfse", not the reply type
                // name, on both endpoints.
                sResp = c.SerializarComRaiz(passou, passou.GetType(), "CancelarNfse");
            }
            else
            {
                selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService oNC = new selrovia.Simplissweb_JoaoMonlevade_Pro.NfseService();

                c.jiz(oNC, sURL);

                selrovia.Simplissweb_JoaoMonlevade_Pro.CancelarNfseEnvio eNFSe = new selrovia.Simplissweb_JoaoMonlevade_Pro.CancelarNfseEnvio();

                eNFSe = (selrovia.Simplissweb_JoaoMonlevade_Pro.CancelarNfseEnvio)new System.Xml.Serialization.XmlSerializer(eNFSe.GetType(), c.hdx()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Simplissweb_JoaoMonlevade_Pro.CancelarNfseResposta passou = oNC.CancelarNfse(eNFSe, c.idp());

                sResp = c.SerializarComRaiz(passou, passou.GetType(), "CancelarNfse");
            }

            return sResp;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento de localização do rps  
    /// </summary>  
    /// <returns>identificador do rps para esta cidade</returns>  
    static internal string idz(CConexaoJoaoPessoa c)
    {
        // This is the path of the receipt identifier, relative to the node the caller searches
        // from.
        return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
    }
    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento do cabeçalho do arquivo de envio de lote  
    /// </summary>  
    static internal void iea(CConexaoJoaoPessoa c, System.Xml.XmlElement eCabec)
    {
    }

    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento de localização da data na nota  
    /// </summary>  
    /// <returns>nó onde esta a data da nota</returns>  
    static internal string iec(CConexaoJoaoPessoa c)
    {
        return "DataHora";
    }

    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento do identificador do lote  
    /// </summary>  
    static internal void ied(CConexaoJoaoPessoa c, System.Xml.XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("IdLote{0}", sNumLote));
            // The lot carries both an Id attribute, for example "IdLote15" for lot 15, and a
            // versao attribute taken from hfc. Nothing is done when the element is absent.
            eLote.SetAttribute("versao", c.hfc());
        }
    }

    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento de dados de envio do lote para a prefeitura  
    /// </summary>  
    /// <returns>xml formatado </returns>  
    static internal string ief(CConexaoJoaoPessoa c, string sDadosMsg)
    {
        // This drops every "nfse:" prefix in the text, including any inside data values, so that
        // the message is read without the namespace prefix.
        return sDadosMsg.Replace("nfse:", "");
    }
    
    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento de dados de resposta de processamento de lote de rps  
    /// </summary>  
    /// <param name="sDadosMsg">xml com dados de retorno</param>  
    /// <returns>xml formatado </returns>  
    static internal string ieg(CConexaoJoaoPessoa c, string sDadosMsg)
    {
        return sDadosMsg.Replace("nfse:", "");
    }

    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento do retorno do lote de rps consultado  
    /// </summary>  
    /// <param name="sDadosMsg">xml com retorno</param>  
    /// <returns>xml de retorno formatado</returns>  
    static internal string ieh(CConexaoJoaoPessoa c, string sDadosMsg)
    {
        return sDadosMsg.Replace("nfse:", "");
    }

    /// <summary>  
    /// Novo método para a cidade de Joăo Pessoa, função montada, geraçăo e tratamento do retorno da consulta do lote de rps  
    /// </summary>  
    /// <returns>retorno da consulta formatado</returns>  
    static internal string iei(CConexaoJoaoPessoa c, string sDadosMsg)
    {
        return sDadosMsg.Replace("nfse:", "");
    }

    /// <summary>  
    /// Realiza o envio do lote de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL WebService</param>  
    /// <param name="sDadosMsg">XML com RPSs do Lote a ser enviado</param>  
    static internal string iej(CConexaoJoaoPessoa c, string sURL, string sDadosMsg)
    {
        // The version is read before the native call, so it is the same for either endpoint.
        string sVersaoS = c.isn();

        // Here the endpoint is chosen by the native call: a return of 2 selects the test client
        // and any other value selects live. This file does not use c.hdw for that choice.
        if (Module1.nfo(ref c.NF) == 2)
        {
            selrovia.JoaoPessoa_Hom.NfseWSService oNC = new selrovia.JoaoPessoa_Hom.NfseWSService();

            c.jiz(oNC, sURL);

            // João Pessoa takes the version string and the raw XML as two plain arguments, with no
            // deserialisation step, so the message goes out exactly as built.
            return oNC.RecepcionarLoteRps(sVersaoS, sDadosMsg);
        }
        else
        {
            selrovia.JoaoPessoa_Pro.NfseWSService oNC = new selrovia.JoaoPessoa_Pro.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.RecepcionarLoteRps(sVersaoS, sDadosMsg);
        }
    }

    /// <summary>  
    /// Realiza a consulta do lote de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL webservice</param>  
    /// <param name="sDadosMsg">XML com lote de r.p.s. a serem consultados</param>  
    static internal string iek(CConexaoJoaoPessoa c, string sURL, string sDadosMsg)
    {
        string sVersaoS = c.isn();

        if (Module1.nfo(ref c.NF) == 2)
        {
            selrovia.JoaoPessoa_Hom.NfseWSService oNC = new selrovia.JoaoPessoa_Hom.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.ConsultarLoteRps(sVersaoS, sDadosMsg);
        }
        else
        {
            selrovia.JoaoPessoa_Pro.NfseWSService oNC = new selrovia.JoaoPessoa_Pro.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.ConsultarLoteRps(sVersaoS, sDadosMsg);
        }

    }

    /// <summary>  
    /// Realiza o cancelamento da nfse, atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL WebService</param>  
    /// <param name="sDadosMsg">XML com dados da nfse a serem canceladas</param>  
    static internal string iem(CConexaoJoaoPessoa c, string sURL, string sDadosMsg)
    {
        string sVersaoS = c.isn();

        if (Module1.nfo(ref c.NF) == 2)
        {
            selrovia.JoaoPessoa_Hom.NfseWSService oNC = new selrovia.JoaoPessoa_Hom.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.CancelarNfse(sVersaoS, sDadosMsg);
        }
        else
        {
            selrovia.JoaoPessoa_Pro.NfseWSService oNC = new selrovia.JoaoPessoa_Pro.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.CancelarNfse(sVersaoS, sDadosMsg);
        }
    }

    /// <summary>  
    /// Realiza consulta da nfse de rps, atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL WebService</param>  
    /// <param name="sDadosMsg">XML com dados do rps a ser consultado</param>  
    static internal string ien(CConexaoJoaoPessoa c, string sURL, string sDadosMsg)
    {
        string sVersaoS = c.isn();

        if (Module1.nfo(ref c.NF) == 2)
        {
            selrovia.JoaoPessoa_Hom.NfseWSService oNC = new selrovia.JoaoPessoa_Hom.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.ConsultarNfsePorRps(sVersaoS, sDadosMsg);
        }
        else
        {
            selrovia.JoaoPessoa_Pro.NfseWSService oNC = new selrovia.JoaoPessoa_Pro.NfseWSService();

            c.jiz(oNC, sURL);

            return oNC.ConsultarNfsePorRps(sVersaoS, sDadosMsg);
        }
    }

    /// <summary>  
    /// Novo método para a cidade de Joinville, função montada, geraçăo e tratamento de localização da data na nota  
    /// </summary>  
    /// <returns>nó onde esta a data da nota</returns>  
    static internal string iet(CConexaoJoinville c)
    {
        return "DataHora";
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, geraçăo e tratamento do body de acordo com cada tipo de envio  
    /// </summary>  
    /// <param name="iEnum">0_EnviarLoteRpsEnvio, 1_ConsultarLoteRpsEnvio, 2_ConsultarNfseRpsEnvio, 4_CancelarNfseEnvio</param>  
    static internal string ieu(CConexaoJoinville c, string sMensagemXml, int iEnum)
    {
        string sNomeTag = string.Empty;

        // The codes are 0 send, 1 batch query, 2 query by receipt and 4 cancel. Code 3 and any
        // unknown code leave the tag empty, and the message is returned unwrapped.
        switch (iEnum)
        {
            case 0:
                sNomeTag = "RecepcionarLoteRpsRequest";
                break;
            case 1:
                sNomeTag = "ConsultarLoteRpsRequest";
                break;
            case 2:
                sNomeTag = "ConsultarNfseRpsRequest";
                break;
            case 3:
                break;
            case 4:
                sNomeTag = "CancelarNfseRequest";
                break;
        }

        if (!string.IsNullOrEmpty(sNomeTag))
        {
            // The message is wrapped in a request element plus nfseDadosMsg. For code 0 the result
            // is
            // <RecepcionarLoteRpsRequest><nfseDadosMsg>…</nfseDadosMsg></RecepcionarLoteRpsRequest>.
            // The inner XML is inserted as text, without escaping.
            sMensagemXml = string.Format("<{0}><nfseDadosMsg>{1}</nfseDadosMsg></{0}>", sNomeTag, sMensagemXml);
        }

        return sMensagemXml;
    }

    /// <summary>  
    /// Novo método para a cidade de Joinville, função montada, geraçăo e tratamento do retorno do webservice de acordo com cada tipo de envio  
    /// </summary>  
    /// <param name="iEnum">0_EnviarLoteRpsEnvio, 1_ConsultarLoteRpsEnvio, 2_ConsultarNfseRpsEnvio, 4_CancelarNfseEnvio</param>  
    static internal string iev(CConexaoJoinville c, string sMensagemXml, int iEnum)
    {
        string sNomeTag = string.Empty;
        System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
        // With no resolver set, external entities and DTDs in the reply are not fetched while it
        // is being parsed.
        XmlDoc.XmlResolver = null;
        // The reply must be well-formed XML, or LoadXml throws before any tag is chosen.
        XmlDoc.LoadXml(sMensagemXml);

        switch (iEnum)
        {
            case 0:
                sNomeTag = "EnviarLoteRpsResposta";
                break;
            case 1:

                sNomeTag = "ConsultarLoteRpsResposta";

                // Only for the batch query, the provider's company name is added as a
                // RazaoSocialPrestador child of the first InfNfse node that jjc finds. If no such
                // node is found, the reply is left as it is.
                System.Xml.XmlNode xW = c.jjc("InfNfse", XmlDoc, 0, "");

                if (xW != null)
                {
                    System.Xml.XmlElement root = XmlDoc.CreateElement("RazaoSocialPrestador");

                    unsafe
                    {
                        // The native call returns a pointer to an 8-bit string, which is copied
                        // into a managed string. The text depends on the active code page.
                        string pt = new string((sbyte*)ngg(ref c.RazaoSocial));

                        root.InnerText = pt;
                    }

                    xW.AppendChild(root);
                }
                break;
            case 2:
                sNomeTag = "ConsultarNfseRpsResposta";
                break;
            case 3:
                break;
            case 4:
                sNomeTag = "CancelarNfseResposta";
                break;
        }

        // Only the first element with the chosen tag is returned. With code 3, or when the tag is
        // missing from the reply, the indexer returns null and OuterXml throws.
        string saida = XmlDoc.GetElementsByTagName(sNomeTag)[0].OuterXml;
        return saida;
    }

    /// <summary>  
    /// Novo método para a cidade de Joinville, função montada, geraçăo e tratamento do identificador do lote  
    /// </summary>  
    static internal void iew(CConexaoJoinville c, System.Xml.XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            // Joinville's lot Id has the form "Lote_" followed by the number, for example
            // "Lote_15".
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", c.hfc());
        }
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, tratamento da String do enviolote  
    /// </summary>  
    static internal string iex(CConexaoJoinville c, string sDadosMsg)
    {
        return Module1.ieu(c, sDadosMsg, (int)FuncoesDeGeracao.Enum0_RecepcionarLoteRps);
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, tratamento do retorno do webservice  
    /// </summary>  
    static internal string iey(CConexaoJoinville c, string sDadosMsg)
    {
        // The send reply goes through the code 0 branch, which looks for EnviarLoteRpsResposta.
        return Module1.iev(c, sDadosMsg, (int)FuncoesDeGeracao.Enum0_RecepcionarLoteRps);
    }

    /// <summary>  
    /// Realiza a consulta do lote de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sDadosMsg">XML com lote de r.p.s. a serem consultados</param>  
    static internal string ifa(CConexaoJoinville c, string sDadosMsg)
    {
        return Module1.ieu(c, sDadosMsg,  (int)FuncoesDeGeracao.Enum1_ConsultarLoteRps);
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, geraçăo e tratamento do lote a ser consultado  
    /// </summary>  
    static internal string ifb(CConexaoJoinville c, string sURL, string sDadosMsg)
    {
        string sAction;

        // Joinville is called by a direct post with a SOAP action. Return code 2 from the native
        // call selects the test host, and any other value selects the live one. The action must
        // match the host being posted to.
        if (Module1.nfo(ref c.NF) == 2)
        {
            sAction = "https://nfemwshomologacao.joinville.sc.gov.br/ConsultarLoteRpsEnvio";
        }
        else
        {
            sAction = "https://nfemws.joinville.sc.gov.br/ConsultarLoteRpsEnvio";
        }

        string sResp = WebPostAction.Post(sURL, sAction, sDadosMsg, c, false, false, true);

        // Only the batch query reply is reshaped here. The query by receipt and the cancel post
        // return the raw reply, which the caller reshapes through ifd or ifg.
        return Module1.iev(c, sResp, (int) FuncoesDeGeracao.Enum1_ConsultarLoteRps);
    }

    /// <summary>  
    /// Realiza a consulta de NFSe de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sDadosMsg">XML com numero do rps a ser consultado</param>  
    static internal string ifc(CConexaoJoinville c, string sDadosMsg)
    {
        return Module1.ieu(c, sDadosMsg, (int)FuncoesDeGeracao.Enum2_ConsultarNfseRps);
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, tratamento do retorno do webservice da consulta de nfse de rps  
    /// </summary>  
    static internal string ifd(CConexaoJoinville c, string sDadosMsg)
    {
        return Module1.iev(c, sDadosMsg, (int)FuncoesDeGeracao.Enum2_ConsultarNfseRps);
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, envio da solicitaçăo da consulta de nfse de rps  
    /// </summary>  
    static internal string ife(CConexaoJoinville c, string sURL, string sDadosMsg)
    {
        string sAction;

        if (Module1.nfo(ref c.NF) == 2)
        {
            sAction = "https://nfemwshomologacao.joinville.sc.gov.br/ConsultarNfseRpsEnvio";
        }
        else
        {
            sAction = "https://nfemws.joinville.sc.gov.br/ConsultarNfseRpsEnvio";
        }

        string sResp = WebPostAction.Post(sURL, sAction, sDadosMsg, c, false, false, true);

        return sResp;
    }

    /// <summary>  
    /// Realiza o cancelamento de nfse de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sDadosMsg">XML com dados da nfse e seu r.p.s a serem canceladas</param>  
    static internal string iff(CConexaoJoinville c, string sDadosMsg)
    {
        return Module1.ieu(c, sDadosMsg, (int)FuncoesDeGeracao.Enum4_CancelarNfse);
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, tratamento do retorno do webservice do cancelamento de nfse de r.p.s.  
    /// </summary>  
    static internal string ifg(CConexaoJoinville c, string sDadosMsg)
    {
        return Module1.iev(c, sDadosMsg, (int)FuncoesDeGeracao.Enum4_CancelarNfse);
    }

    /// <summary>  
    /// Novo método para a cidade de JOINVILLE, função montada, envio do cancelamento de nfse de r.p.s.  
    /// </summary>  
    static internal string ifh(CConexaoJoinville c, string sURL, string sDadosMsg)
    {
        string sAction;

        if (Module1.nfo(ref c.NF) == 2)
        {
            sAction = "https://nfemwshomologacao.joinville.sc.gov.br/CancelarNfseEnvio";
        }
        else
        {
            sAction = "https://nfemws.joinville.sc.gov.br/CancelarNfseEnvio";
        }

        string sResp = WebPostAction.Post(sURL, sAction, sDadosMsg, c, false, false, true);

        return sResp;
    }

    /// <summary>  
    /// Novo método para a cidade de Linhares, função montada, geraçăo e tratamento de localização da data de processamento  
    /// </summary>  
    static internal string ifn(CConexaoLinhares c)
    {
        return "dataProcessamento";
    }
    
    /// <summary>  
    /// Novo método para a cidade de LINHARES, função montada, geraçăo e tratamento do cabeçalho do arquivo de envio de lote  
    /// </summary>  
    static internal void ifo(CConexaoLinhares c, System.Xml.XmlElement eCabec)
    {
    }

    /// <summary>  
    /// Novo método para a cidade de LINHARES, função montada, geraçăo e tratamento do identificador do lote  
    /// </summary>  
    static internal void ifp(CConexaoLinhares c, System.Xml.XmlElement eLote, string sNumLote)
    {
    }

    /// <summary>  
    /// Realiza o envio do lote de r.p.s., atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL WebService</param>  
    /// <param name="sDadosMsg">XML com RPSs do Lote a ser enviado</param>  
    static internal string ifz(CConexaoLondrina c, string sURL, string sDadosMsg)
    {
        try
        {
            if (c.hdw())
            {
                selrovia.Londrina_Hom.ModuloEmissorNFSe oNC = new selrovia.Londrina_Hom.ModuloEmissorNFSe();

                c.jiz(oNC, sURL);

                selrovia.Londrina_Hom.tcDescricaoRps emissorRpss = new selrovia.Londrina_Hom.tcDescricaoRps();

                // Londrina's serialiser is built without a root override, so the XML root must
                // match the generated type's own name.
                emissorRpss = (selrovia.Londrina_Hom.tcDescricaoRps)new System.Xml.Serialization.XmlSerializer(emissorRpss.GetType()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Londrina_Hom.tcEstruturaDescricaoErros[] taErr = null;

                selrovia.Londrina_Hom.tcRetornoNota retornoNota = oNC.GerarNota(emissorRpss, ref taErr);

                // The reply is serialised first, so it is available to the success path in igc.
                string sResp = c.SerializarComRaiz(retornoNota, retornoNota.GetType(), "tcRetornoNota");

                // If the result is 0 and errors came back, only the error list is formatted. In
                // every other case the error list is merged with the serialised reply. If the
                // service leaves taErr null, the Length check throws.
                if (retornoNota.Resultado == 0 && taErr.Length != 0)
                {
                    sResp = c.igc(taErr, 0, null);
                }
                else
                {
                    sResp = c.igc(taErr, 0, sResp);
                }

                return sResp;
            }
            else
            {
                selrovia.Londrina_Pro.ModuloEmissorNFSe oNC = new selrovia.Londrina_Pro.ModuloEmissorNFSe();

                c.jiz(oNC, sURL);

                selrovia.Londrina_Pro.tcDescricaoRps emissorRpss = new selrovia.Londrina_Pro.tcDescricaoRps();

                emissorRpss = (selrovia.Londrina_Pro.tcDescricaoRps)new System.Xml.Serialization.XmlSerializer(emissorRpss.GetType()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Londrina_Pro.tcEstruturaDescricaoErros[] taErr = null;

                selrovia.Londrina_Pro.tcRetornoNota retornoNota = oNC.GerarNota(emissorRpss, ref taErr);

                string sResp = c.SerializarComRaiz(retornoNota, retornoNota.GetType(), "tcRetornoNota");

                if (retornoNota.Resultado == 0 && taErr.Length != 0)
                {
                    sResp = c.igc(taErr, 0, null);
                }
                else
                {
                    sResp = c.igc(taErr, 0, sResp);
                }

                return sResp;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>  
    /// Realiza a consulta de rps, atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL webservice</param>  
    /// <param name="sDadosMsg">XML com o rps a ser consultado</param>  
    static internal string iga(CConexaoLondrina c, string sURL, string sDadosMsg)
    {
        try
        {
            string sResp;
            if (c.hdw())
            {
                selrovia.Londrina_Hom.ModuloEmissorNFSe oNC = new selrovia.Londrina_Hom.ModuloEmissorNFSe();

                c.jiz(oNC, sURL);

                selrovia.Londrina_Hom.tcConsultarNfseServicoPrestadoEnvio emissorRpss = new selrovia.Londrina_Hom.tcConsultarNfseServicoPrestadoEnvio();

                emissorRpss = (selrovia.Londrina_Hom.tcConsultarNfseServicoPrestadoEnvio)new System.Xml.Serialization.XmlSerializer(emissorRpss.GetType()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Londrina_Hom.tcEstruturaDescricaoErros[] taErr = null;

                // The receipt query returns the service's string as it is. taErr is filled but
                // never read, so errors appear only in that string.
                sResp = oNC.ConsultarNfseServicoPrestado(emissorRpss, ref taErr);
            }
            else
            {
                selrovia.Londrina_Pro.ModuloEmissorNFSe oNC = new selrovia.Londrina_Pro.ModuloEmissorNFSe();

                c.jiz(oNC, sURL);

                selrovia.Londrina_Pro.tcConsultarNfseServicoPrestadoEnvio emissorRpss = new selrovia.Londrina_Pro.tcConsultarNfseServicoPrestadoEnvio();

                emissorRpss = (selrovia.Londrina_Pro.tcConsultarNfseServicoPrestadoEnvio)new System.Xml.Serialization.XmlSerializer(emissorRpss.GetType()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Londrina_Pro.tcEstruturaDescricaoErros[] taErr = null;

                sResp = oNC.ConsultarNfseServicoPrestado(emissorRpss, ref taErr);
            }
            return sResp;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>  
    /// Realiza o cancelamento de nfse, atraves de uma chamada de funçăo especifica  
    /// </summary>  
    /// <param name="sURL">URL WebService</param>  
    /// <param name="sDadosMsg">XML com dados das nfses a serem canceladas</param>  
    static internal string igb(CConexaoLondrina c, string sURL, string sDadosMsg)
    {
        try
        {
            if (c.hdw())
            {
                selrovia.Londrina_Hom.ModuloEmissorNFSe oNC = new selrovia.Londrina_Hom.ModuloEmissorNFSe();

                c.jiz(oNC, sURL);

                selrovia.Londrina_Hom.tcDescricaoCancelaNota emissorCancelamento = new selrovia.Londrina_Hom.tcDescricaoCancelaNota();

                emissorCancelamento = (selrovia.Londrina_Hom.tcDescricaoCancelaNota)new System.Xml.Serialization.XmlSerializer(emissorCancelamento.GetType()).Deserialize(new System.IO.StringReader(sDadosMsg));
                
                selrovia.Londrina_Hom.tcEstruturaDescricaoErros[] taErr = null;
               
                // Here the error list comes back as an out argument, while the send uses ref. The
                // list is still read in the same way.
                selrovia.Londrina_Hom.tcRetornoNota retornoNota = oNC.CancelarNota(emissorCancelamento, out taErr);

                string sResp = c.SerializarComRaiz(retornoNota, retornoNota.GetType(), "tcRetornoNota");

                if (retornoNota.Resultado == 0 && taErr.Length != 0)
                {
                    // The cancel passes code 4 to igc, while the send passes 0, so igc can tell
                    // the two reply forms apart.
                    sResp = c.igc(taErr, (int)FuncoesDeGeracao.Enum4_CancelarNfse, null);
                }
                else
                {
                    sResp = c.igc(taErr, (int)FuncoesDeGeracao.Enum4_CancelarNfse , sResp);
                }

                return sResp;
            }
            else
            {
                selrovia.Londrina_Pro.ModuloEmissorNFSe oNC = new selrovia.Londrina_Pro.ModuloEmissorNFSe();

                c.jiz(oNC, sURL);

                selrovia.Londrina_Pro.tcDescricaoCancelaNota emissorCancelamento = new selrovia.Londrina_Pro.tcDescricaoCancelaNota();

                emissorCancelamento = (selrovia.Londrina_Pro.tcDescricaoCancelaNota)new System.Xml.Serialization.XmlSerializer(emissorCancelamento.GetType()).Deserialize(new System.IO.StringReader(sDadosMsg));

                selrovia.Londrina_Pro.tcEstruturaDescricaoErros[] taErr = null;

                selrovia.Londrina_Pro.tcRetornoNota retornoNota = oNC.CancelarNota(emissorCancelamento, out taErr);

                string sResp = c.SerializarComRaiz(retornoNota, retornoNota.GetType(), "tcRetornoNota");

                if (retornoNota.Resultado == 0 && taErr.Length != 0)
                {
                    sResp = c.igc(taErr, (int)FuncoesDeGeracao.Enum4_CancelarNfse, null);
                }
                else
                {
                    sResp = c.igc(taErr, (int)FuncoesDeGeracao.Enum4_CancelarNfse, sResp);
                }

                return sResp;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}  
