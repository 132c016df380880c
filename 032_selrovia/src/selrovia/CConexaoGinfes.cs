/*
 * Adapts the shared NFS-e connection to the Ginfes provider. It stamps namespace, version and Id
 * attributes onto the outgoing consulta, lote, cabeçalho and cancelamento elements. It maps error
 * code 92 to "still processing" and builds the public NFS-e link from a municipality slug. It also
 * strips prefixes from responses and checks the lote situação before the lote is fetched. Each
 * network call sends through the homologação proxies when DadosConfiguracao.iHomologacaoProducao
 * is 2 and through the production proxies otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using selrovia.GINFES_Pro;
using selrovia.Validacao;
using System.ServiceModel;
using selrovia.GINFES_Hom;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura de ginfes
    [ComVisible(false)]
    [Serializable]
    public class CConexaoGinfes : CConexaoNFSeBase
    {
        #region DEFINIÇÕES

            //
            // Resumo:
            //     Retorna string contento tag de data/hora da confirmação do envio no provedor do parâmetro
            protected override string ObterTagDtHoraRetornoEnvioNfse()
            {
                // Ginfes names the send-confirmation timestamp element "DataHora", so this name is
                // returned in place of any default tag.
                return "DataHora";
            }
        #endregion

        //
        // Resumo:
        //     Realiza ajustes na estrutura do xml de consulta.
        //
        // Parâmetros:
        //   eConsulta:
        //     XmlElement de consulta do xml de dados.
        //
        //     "ConsultarNfseEnvio"
        //     "ConsultarLoteRpsEnvio"
        [ComVisible(false)]
        protected override void SalvaConsultarNfse(XmlElement eConsulta, int iEnum)
        {
            // A null element is ignored without error, so the message goes out without the Ginfes
            // namespaces.
            if (eConsulta != null)
            {
                // iEnum is compared with the integer values of ConsultaEnum; any value other than
                // LOTE or NFSE leaves the element unchanged.
                switch (iEnum)
                {
                    case (int)ConsultaEnum.LOTE:
                        // Each query type gets its own default schema namespace, and both share
                        // the "tipos" prefix from StrXMLNS_ESQUEMA_TIPOS so that child elements
                        // qualified as tipos: resolve.
                        eConsulta.SetAttribute("xmlns", "http://www.ginfes.com.br/servico_consultar_lote_rps_envio_v03.xsd");
                        eConsulta.SetAttribute("xmlns:tipos", this.StrXMLNS_ESQUEMA_TIPOS());
                        break;
                    case (int)ConsultaEnum.NFSE:
                        eConsulta.SetAttribute("xmlns", "http://www.ginfes.com.br/servico_consultar_nfse_rps_envio_v03.xsd");
                        eConsulta.SetAttribute("xmlns:tipos", this.StrXMLNS_ESQUEMA_TIPOS());
                        break;
                }
            }
        }

        //
        // Resumo:
        //     Realiza ajustes na estrutura do xml do lote.
        //
        // Parâmetros:
        //   envioLote:
        //     The envio lote.
        //
        //     "EnviarLoteRpsEnvio"
        protected override void SalvaEstruturaLote(XmlElement envioLote)
        {
            if (envioLote != null)
            {
                // The lote root takes the provider's default namespace from StrXMLNS plus the same
                // "tipos" prefix used by the query messages.
                envioLote.SetAttribute("xmlns", StrXMLNS());
                envioLote.SetAttribute("xmlns:tipos", this.StrXMLNS_ESQUEMA_TIPOS());
            }
        }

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
            if (eCabec != null)
            {
                // Unlike the other messages, the header binds its schema to the "ns" prefix
                // instead of the default namespace, and it carries versao from StrCabVersao.
                eCabec.SetAttribute("xmlns:ns", "http://www.ginfes.com.br/cabecalho_v03.xsd");
                eCabec.SetAttribute("xmlns:tipos", this.StrXMLNS_ESQUEMA_TIPOS());
                eCabec.SetAttribute("versao", this.StrCabVersao());
            }
        }

        //
        // Resumo:
        //     Método responsável por salvar a estrutura da mensagem Cancelar
        //
        // Parâmetros:
        //   eCancelar:
        //     The e cancelar.
        //
        //     "cancelarNfseEnvio"
        protected override void SalvaCancelarNfse(XmlElement eCancelar)
        {
            if (eCancelar != null)
            {
                // Both namespaces here are fixed literals and do not come from
                // StrXMLNS_ESQUEMA_TIPOS, so changing that helper does not affect cancellation
                // messages.
                eCancelar.SetAttribute("xmlns", "http://www.ginfes.com.br/servico_cancelar_nfse_envio");
                eCancelar.SetAttribute("xmlns:tipos", "http://www.ginfes.com.br/tipos");
            }
        }

        //
        // Resumo:
        //     Realiza ajustes/inclusões da estrutura da assinatura do lote.
        //
        // Parâmetros:
        //   eLote:
        //     The e lote.
        //
        //   sNumLote:
        //     "LoteRps"
        protected override void SalvaAssinaturaLoteProvedor(XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            }
        }

        //
        // Resumo:
        //     Retorna o DescricaoResultado referente ao problema NF-e em processamento.
        //
        // Parâmetros:
        //   sMsgErro:
        //     The s MSG erro.
        [ComVisible(false)]
        protected override int RetornoEmProcessamento(string sMsgErro)
        {
            // Both the bare code "92" and the prefixed "E92" mean the lote is still being
            // processed (result 1); any other text, including null, gives 0.
            if (sMsgErro == "92" || sMsgErro == "E92")
            {
                return 1;
            }
            return 0;
        }

        //
        // Resumo:
        //     Retorna o código do município para a URL de validação do provedor do parâmetro
        //     para a montagem da URL de Consulta da NFSE.
        [ComVisible(false)]
        protected override string CodigoMunicipioParaValidacao()
        {
            string result = null;
            // Only homologação (2) resolves a per-municipality slug; any other setting returns the
            // fixed "visualizar".
            if (DadosConfiguracao.iHomologacaoProducao == 2)
            {
                // iCodigoMunicipio is stored as an unsigned integer, so it is cast to int before
                // it is matched against the CCodigoMunicipioIBGE values.
                int iCodigo = (int)DadosRaizNFSe.iCodigoMunicipio;
                switch ((CCodigoMunicipioIBGE)iCodigo)
                {
                    case CCodigoMunicipioIBGE.IBGE_ARAPIRACA:
                        result = "arapiraca";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_MANAUS:
                        result = "manaus";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_MARACANAU:
                        result = "maracanau";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_JOAO_PESSOA:
                        result = "joaopessoa";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_MACEIO:
                        result = "maceio";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_MARECHAL:
                        result = "marechaldeodoro";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_ITABORAI:
                        result = "itaborai";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_PARA_DE_MINAS:
                        result = "parademinas";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_CAMPOS_DE_GOYTACAZES:
                        result = "goytacazes";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_CONTAGEM:
                        result = "contagem";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_DIADEMA:
                        result = "diadema";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_COTIA:
                        result = "cotia";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_GUARATINGUETA:
                        result = "guaratingueta";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_JUNDIAI:
                        result = "jundiai";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_GUARULHOS:
                        result = "guarulhos";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_HORTOLANDIA:
                        result = "hortolandia";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_ITU:
                        result = "itu";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_RIBEIRAO_PRETO:
                        result = "ribeiraopreto";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SANTO_ANDRE:
                        result = "santoandre";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SANTOS:
                        result = "santos";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SAO_BERNARDO_CAMPO:
                        result = "saobernardo";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SAO_CAETANO_SUL:
                        result = "saocaetano";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SJRIO_PRETO:
                        result = "sjrp";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SAO_JOSE_CAMPOS:
                        result = "sjc";
                        break;
                    case CCodigoMunicipioIBGE.IBGE_SAO_JOSE_DOS_PINHAIS:
                        result = "sjp";
                        break;
                    default:
                        // Municipalities without an explicit case fall back to their enum name in
                        // lower case, e.g. a member IBGE_XYZ gives "ibge_xyz". A code with no enum
                        // member makes GetName return null, so "ginfes" is kept.
                        result = "ginfes";
                        try
                        {
                            result = Enum.GetName(typeof(CCodigoMunicipioIBGE), iCodigo) ?? result;
                        }
                        catch (Exception)
                        {
                        }
                        result = result.ToLower();
                        break;
                }
            }
            else
            {
                result = "visualizar";
            }

            return result;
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
            // The slug becomes the host prefix of the link, and an empty slug yields an empty link
            // with no lookup in the response.
            string text = CodigoMunicipioParaValidacao();
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            // The host suffix follows the environment: "ginfesh" in homologação and "ginfes"
            // otherwise.
            string text5 = (DadosConfiguracao.iHomologacaoProducao == 2) ? "ginfesh" : "ginfes";
            // Dashes are removed from the verification code before it goes into the query string,
            // e.g. "AB-12-C" becomes "AB12C".
            string text2 = base.ObterNo("CodigoVerificacao", docXML, 0, "InfNfse", true).InnerText.Replace("-", "");
            string text3 = base.ObterNo("Numero", docXML, 0, "InfNfse", true).InnerText;
            // São Bernardo do Campo uses its own report name, and in production it uses its own
            // host.
            if (DadosRaizNFSe.iCodigoMunicipio == (uint)CCodigoMunicipioIBGE.IBGE_SAO_BERNARDO_CAMPO)
            {
                if (DadosConfiguracao.iHomologacaoProducao == 2)
                {
                    // In homologação the prestador CNPJ is sent as the literal "null", as in the
                    // generic link.
                    return $"http://{text}.{text5}.com.br/report/consultarNota?__report=nfs_sao_bernardo_campo_novo&cdVerificacao={text2}&numNota={text3}&cnpjPrestador=null";
                }
                // Only the São Bernardo production link reads the prestador's Cnpj from
                // IdentificacaoPrestador, and it puts that CNPJ into the query.
                string text4 = base.ObterNo("Cnpj", docXML, 0, "IdentificacaoPrestador", true).InnerText;
                return $"http://{"nfse.isssbc"}.com.br/report/consultarNota?__report=nfs_sao_bernardo_campo_novo&cdVerificacao={text2}&numNota={text3}&cnpjPrestador={text4}";
            }
            return $"http://{text}.{text5}.com.br/report/consultarNota?__report=nfs_ver4&cdVerificacao={text2}&numNota={text3}&cnpjPrestador=null";
        }

        //
        // Resumo:
        //     Organiza mensagem de Retorno do Envio de Mensagem nos provedores.
        //
        // Parâmetros:
        //   sMensagemXML:
        //     The s MENSAGEM XML.
        [ComVisible(false)]
        protected override string RetornoMsgRetornoEnvio(string sMensagemXML)
        {
            // Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(sMensagemXML))
            {
                // The prefixes ns1 to ns8 are removed by plain text replacement, wherever they
                // appear, so later lookups can use bare element names; a prefix such as ns9 is
                // left as it is.
                sMensagemXML = sMensagemXML.Replace("ns1:", "");
                sMensagemXML = sMensagemXML.Replace("ns2:", "");
                sMensagemXML = sMensagemXML.Replace("ns3:", "");
                sMensagemXML = sMensagemXML.Replace("ns4:", "");
                sMensagemXML = sMensagemXML.Replace("ns5:", "");
                sMensagemXML = sMensagemXML.Replace("ns6:", "");
                sMensagemXML = sMensagemXML.Replace("ns7:", "");
                sMensagemXML = sMensagemXML.Replace("ns8:", "");
                // Only responses that contain the p1 message list are renamed into the
                // ListaErrosEnvioLote/ErrosEnvioLote layout.
                if (sMensagemXML.Contains("p1:ListaMensagemRetorno"))
                {
                    sMensagemXML = sMensagemXML.Replace("p1:ListaMensagemRetorno", "ListaErrosEnvioLote");
                    sMensagemXML = sMensagemXML.Replace("/p1:ListaMensagemRetorno", "/ListaErrosEnvioLote");
                    // This replacement must run before the p1:Mensagem one, because that shorter
                    // pattern would otherwise turn p1:MensagemRetorno into MensagemRetorno and the
                    // rename to ErrosEnvioLote would be lost.
                    sMensagemXML = sMensagemXML.Replace("p1:MensagemRetorno", "ErrosEnvioLote");
                    sMensagemXML = sMensagemXML.Replace("/p1:MensagemRetorno", "/ErrosEnvioLote");
                    sMensagemXML = sMensagemXML.Replace("p1:Codigo", "Codigo");
                    sMensagemXML = sMensagemXML.Replace("/p1:Codigo", "/Codigo");
                    sMensagemXML = sMensagemXML.Replace("p1:Mensagem", "Mensagem");
                    sMensagemXML = sMensagemXML.Replace("/p1:Mensagem", "/Mensagem");
                    sMensagemXML = sMensagemXML.Replace("p1:Correcao", "Correcao");
                    sMensagemXML = sMensagemXML.Replace("/p1:Correcao", "/Correcao");
                }
            }
            return sMensagemXML;
        }

        //
        // Resumo:
        //     Realiza o tratamento da mensagem de consulta situação do lote.
        //
        // Parâmetros:
        //   sXmlConsultaSituacao:
        //     Mensagem de consulta situação do lote para ser enviada.
        //
        // Retorna:
        //     True se permitir fazer o Consulta Lote de RPS.
        [ComVisible(false)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool ComandarWebService_ConsultarSituacaoLoteRPS(ref string sXmlConsultaSituacao)
        {
            // The lote query request is renamed into a situação request, and the ref parameter is
            // updated first, so a false return leaves the caller holding the renamed request.
            string text = sXmlConsultaSituacao.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
            sXmlConsultaSituacao = text;
            string text2 = base.ConsultarSituacaoLote(text);
            // The match looks only for the literal ns3-prefixed Situacao tag. Situação 3 or 4
            // returns false with the request in sXmlConsultaSituacao. Any other response,
            // including one with a different prefix, replaces the ref value with the situação
            // reply renamed to ConsultarLoteRpsResposta and returns true.
            if (!text2.Contains("<ns3:Situacao>4</ns3:Situacao>") && !text2.Contains("<ns3:Situacao>3</ns3:Situacao>"))
            {
                sXmlConsultaSituacao = text2.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
                return true;
            }
            return false;
        }

        //
        // Resumo:
        //     Envia o cancelamento de NFSE ao webservice do provedor.
        //
        // Parâmetros:
        //   sURL:
        //     URL do WebService que será consumido.
        //
        //   sDadosMsg:
        //     Dados em XML do cancelamento.
        //
        // Retorna:
        //     XML de resposta.
        [ComVisible(false)]
        protected override string ComandarWebService_CancelarNfse(string sURL, string sDadosMsg)
        {
            // The value 2 selects the homologação proxy and every other value selects production;
            // each proxy gets SetHeader with sURL before CancelarNfse is called.
            if (this.DadosConfiguracao.iHomologacaoProducao == 2)
            {
                GINFES_Hom.ServiceGinfesImplService serviceGinfesImplService = new GINFES_Hom.ServiceGinfesImplService();
                this.SetHeader(serviceGinfesImplService, sURL);
                return serviceGinfesImplService.CancelarNfse(sDadosMsg);
            }
            GINFES_Pro.ServiceGinfesImplService serviceGinfesImplService2 = new GINFES_Pro.ServiceGinfesImplService();
            this.SetHeader(serviceGinfesImplService2, sURL);
            return serviceGinfesImplService2.CancelarNfse(sDadosMsg);
        }
    }
}
