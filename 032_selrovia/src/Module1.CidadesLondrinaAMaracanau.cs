/*
 * Supplies per-city hooks for NFS-e connection objects that arrive as raw pointers. The hooks
 * return fixed tag names, namespaces and attribute values, rewrite outgoing requests and incoming
 * responses as XML, and make SOAP calls through generated proxy classes. Most SOAP methods build
 * the header with isn or irm, pass the proxy and URL to jiz, and then call the operation. They
 * read nfo at the address 1392 bytes past the connection pointer: a result of 2 selects the Hom
 * proxy namespace and anything else the Pro one. Response hooks such as igc and ija rebuild the
 * server's XML into flat error lists before it is returned.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Resources;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualBasic;
using Londrina_Hom = selrovia.Londrina_Hom;
using Londrina_Pro = selrovia.Londrina_Pro;
using Lorena_Hom = selrovia.Lorena_Hom;
using Lorena_Pro = selrovia.Lorena_Pro;
using Manaus_RecepcionarLoteRps_Hom = selrovia.Manaus_RecepcionarLoteRps_Hom;
using Manaus_RecepcionarLoteRps_Pro = selrovia.Manaus_RecepcionarLoteRps_Pro;
using Manaus_ConsultarSituacaoLoteRps_Hom = selrovia.Manaus_ConsultarSituacaoLoteRps_Hom;
using Manaus_ConsultarSituacaoLoteRps_Pro = selrovia.Manaus_ConsultarSituacaoLoteRps_Pro;
using Manaus_ConsultarNfsePorRps_Hom = selrovia.Manaus_ConsultarNfsePorRps_Hom;
using Manaus_ConsultarNfsePorRps_Pro = selrovia.Manaus_ConsultarNfsePorRps_Pro;
using Manaus_CancelarNfse_Hom = selrovia.Manaus_CancelarNfse_Hom;
using Manaus_CancelarNfse_Pro = selrovia.Manaus_CancelarNfse_Pro;
using FlyNota200_Hom = selrovia.FlyNota200_Hom;
using FlyNota200_Pro = selrovia.FlyNota200_Pro;

unsafe internal partial class Module1
{
    /// <summary>
    /// Imported with ThisCall, so p0 is passed as the native this pointer. Every method here that
    /// branches on nfo compares its sbyte result with 2 only, and all other values fall into the
    /// Pro branch.
    /// </summary>
    [DllImport("", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity()]
    internal unsafe extern static sbyte nfo(VALTANODadosDF_MestreNFSe* p0);

    /// <summary>
    /// Takes no arguments. It is used only by iih, for the single HRESULT that iih tests
    /// explicitly.
    /// </summary>
    [DllImport("mfc42u", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity()]
    internal extern static void AfxThrowMemoryException();

    /// <summary>
    /// Receives the HRESULT unchanged from iih.
    /// </summary>
    [DllImport("mfc42u", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity()]
    internal extern static void AfxThrowOleException([In()] int p0);

    /// <summary>
    /// Takes the struct pointer as this and a pointer to a long, and returns a pointer of the same
    /// struct type.
    /// </summary>
    [DllImport("", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern VALTANODadosDF_NFeTicketEmissao* org(VALTANODadosDF_NFeTicketEmissao* p0, long* p1);

    /// <summary>
    /// Builds the Codigo/Mensagem list for CConexaoLondrina. A non-null sMensagemRetorno is parsed
    /// and the list is named ListaAvisos. Otherwise the name comes from iTipoProcesso: 0 gives
    /// ListaErrosEnvioLote and any other value gives ListaErrosCancelamento. Each error adds two
    /// flat siblings with no wrapper, so two errors give Codigo, Mensagem, Codigo, Mensagem.
    /// </summary>
    unsafe internal static string igc(CConexaoLondrina* c, object[] ErrosRetorno, ushort iTipoProcesso, string sMensagemRetorno)
    {
        XmlDocument document = new XmlDocument();
        XmlElement eListaErros;
        XmlNode eRetorno = null;
        if (sMensagemRetorno != default)
        {
            document.LoadXml(sMensagemRetorno);
            // Finds the xsd:tcRetornoNota node in the parsed response; the list is attached under
            // it at the end.
            eRetorno = jjb((CConexaoNFSeBase*)c, "xsd:tcRetornoNota", document, 0, "", true);
            // The list element is created by the same document it will later be appended to,
            // because AppendChild rejects nodes owned by a different XmlDocument.
            eListaErros = document.CreateElement("ListaAvisos");
        }
        else
        {
            string sListaErros = default;
            if (iTipoProcesso == 0)
                sListaErros = "ListaErrosEnvioLote";
            else
                sListaErros = "ListaErrosCancelamento";
            // The list is still created from document, although document stays empty here, because
            // the Codigo and Mensagem children are created from it too and must share its owner.
            eListaErros = document.CreateElement(sListaErros);
        }

        // The array is cast to the Hom or Pro error type according to nfo. If the runtime array
        // type does not match the branch taken, the cast throws InvalidCastException.
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            var aux = (Londrina_Hom.tcEstruturaDescricaoErros[])ErrosRetorno;
            // The loop runs inclusively to Length - 1. An empty array adds no children, so the
            // result is an empty element such as <ListaErrosEnvioLote />.
            for (int i = 0, loopTo = aux.Length - 1; i <= loopTo; i++)
            {
                var erro = aux[i];
                XmlElement eCodigo = document.CreateElement("Codigo");
                XmlElement eMensagem = document.CreateElement("Mensagem");
                eCodigo.InnerText = erro.id;
                eMensagem.InnerText = erro.DescricaoErro;
                eListaErros.AppendChild(eCodigo);
                eListaErros.AppendChild(eMensagem);
            }
        }
        else
        {
            var aux1 = (Londrina_Pro.tcEstruturaDescricaoErros[])ErrosRetorno;
            for (int i = 0, loopTo3 = aux1.Length - 1; i <= loopTo3; i++)
            {
                var erro = aux1[i];
                XmlElement eCodigo = document.CreateElement("Codigo");
                XmlElement eMensagem = document.CreateElement("Mensagem");
                eCodigo.InnerText = erro.id;
                eMensagem.InnerText = erro.DescricaoErro;
                eListaErros.AppendChild(eCodigo);
                eListaErros.AppendChild(eMensagem);
            }
        }

        // eRetorno is non-null only when a response was loaded and jjb returned a node. In that
        // case the whole modified document is returned; otherwise only the list element's own XML
        // is returned.
        if (eRetorno != null)
        {
            eRetorno.AppendChild(eListaErros);
            return document.OuterXml;
        }
        else
        {
            return eListaErros.OuterXml;
        }
    }

    /// <summary>
    /// Returns a fixed slash-separated element path ending at IdentificacaoRps.
    /// </summary>
    internal unsafe static string igf(CConexaoLorena* c)
    {
        return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
    }

    internal unsafe static string igj(CConexaoLorena* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// For sNumLote "15" this sets Id="IdLote15", and versao comes from hfc. A null element is left
    /// alone and nothing is thrown.
    /// </summary>
    internal unsafe static void igk(CConexaoLorena* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("IdLote{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    internal unsafe static void igl(CConexaoLorena* c, XmlElement eCabec)
    {
    }

    /// <summary>
    /// Sends the batch through the synchronous receive operation. The header always comes from isn,
    /// and jiz gets the proxy and URL before the call is made.
    /// </summary>
    internal unsafe static string ign(CConexaoLorena* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = isn((CConexaoAbrasf200*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Lorena_Hom.NfseWSService ws = new Lorena_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.RecepcionarLoteRpsSincrono(sCabecalho, sDadosMsg);
        }
        else
        {
            Lorena_Pro.NfseWSService ws = new Lorena_Pro.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.RecepcionarLoteRpsSincrono(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Same header and proxy selection as ign, but calls ConsultarLoteRps.
    /// </summary>
    internal unsafe static string igo(CConexaoLorena* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = isn((CConexaoAbrasf200*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Lorena_Hom.NfseWSService ws = new Lorena_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.ConsultarLoteRps(sCabecalho, sDadosMsg);
        }
        else
        {
            Lorena_Pro.NfseWSService ws = new Lorena_Pro.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.ConsultarLoteRps(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ign, but calls CancelarNfse.
    /// </summary>
    internal unsafe static string igq(CConexaoLorena* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = isn((CConexaoAbrasf200*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Lorena_Hom.NfseWSService ws = new Lorena_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.CancelarNfse(sCabecalho, sDadosMsg);
        }
        else
        {
            Lorena_Pro.NfseWSService ws = new Lorena_Pro.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.CancelarNfse(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ign, but calls SubstituirNfse.
    /// </summary>
    internal unsafe static string igr(CConexaoLorena* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = isn((CConexaoAbrasf200*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Lorena_Hom.NfseWSService ws = new Lorena_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.SubstituirNfse(sCabecalho, sDadosMsg);
        }
        else
        {
            Lorena_Pro.NfseWSService ws = new Lorena_Pro.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.SubstituirNfse(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ign, but calls ConsultarNfsePorRps.
    /// </summary>
    internal unsafe static string igs(CConexaoLorena* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = isn((CConexaoAbrasf200*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Lorena_Hom.NfseWSService ws = new Lorena_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.ConsultarNfsePorRps(sCabecalho, sDadosMsg);
        }
        else
        {
            Lorena_Pro.NfseWSService ws = new Lorena_Pro.NfseWSService();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.ConsultarNfsePorRps(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Builds a print-page link with the query parameters documento, nr and verificador, taken from
    /// the inner text of Cnpj, Numero (under InfNfse) and CodigoVerificacao. The two fixed base
    /// addresses differ only in their path and are chosen by nfo.
    /// </summary>
    unsafe internal static string igt(CConexaoLorena* c, XmlDocument document)
    {
        XmlNode cNota = jjb((CConexaoNFSeBase*)c, "Numero", document, 0, "InfNfse", true);
        XmlNode cnpj = jjb((CConexaoNFSeBase*)c, "Cnpj", document, 0, "", true);
        XmlNode cOperacao = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", document, 0, "", true);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
            return string.Format("https://siap.lorena.sp.gov.br:8443/teste/websis/siapnet/arrecadacao/issonline/imprimir/imprimir.nfse_padrao.php?documento={0}&nr={1}&verificador={2}", cnpj.InnerText, cNota.InnerText, cOperacao.InnerText);
        else
            return string.Format("https://siap.lorena.sp.gov.br:8443/pmlorena/websis/siapnet/arrecadacao/issonline/imprimir/imprimir.nfse_padrao.php?documento={0}&nr={1}&verificador={2}", cnpj.InnerText, cNota.InnerText, cOperacao.InnerText);
    }

    internal unsafe static string igz(CConexaoMairipora* c)
    {
        return "DataHora";
    }

    internal unsafe static string iha(CConexaoMairipora* c)
    {
        return "";
    }

    /// <summary>
    /// Adds xmlns="NFe" only to an opening tag written exactly as &lt;Sdt_ProcessarpsIn&gt;. A tag
    /// that already carries attributes or whitespace is not matched and passes through unchanged.
    /// </summary>
    unsafe internal static string ihb(CConexaoMairipora* c, string sDadosMsg)
    {
        return sDadosMsg.Replace("<Sdt_ProcessarpsIn>", "<Sdt_ProcessarpsIn xmlns=\"NFe\">");
    }

    /// <summary>
    /// Returns sDadosMsg unchanged, as do ihf, ihg and ihi.
    /// </summary>
    unsafe internal static string ihd(CConexaoMairipora* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    unsafe internal static string ihf(CConexaoMairipora* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    unsafe internal static string ihg(CConexaoMairipora* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    unsafe internal static string ihi(CConexaoMairipora* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    /// <summary>
    /// Lowercases the attribute name by plain, case-sensitive text replacement. Only the exact
    /// sequence "InfRps Id" with one space is changed, every occurrence of it is changed, and iEnum
    /// and sCabecalhoMsg are not read.
    /// </summary>
    internal unsafe static string ihm(CConexaoManaus* c, string sMensagemXml, int iEnum, ref string sCabecalhoMsg)
    {
        return sMensagemXml.Replace("InfRps Id", "InfRps id");
    }

    internal unsafe static string ihq(CConexaoManaus* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// xmlns comes from hdx, while versao is the fixed string 201001 and not a value read from the
    /// connection.
    /// </summary>
    internal unsafe static void ihr(CConexaoManaus* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", "201001");
        }
    }

    unsafe internal static void ihs(CConexaoManaus* c, XmlElement envioLote)
    {
    }

    unsafe internal static void iht(CConexaoManaus* c, XmlElement eCancelar)
    {
    }

    /// <summary>
    /// Writes a lowercase id attribute. For sNumLote "7" the result is id="Lote_7", whereas iiu
    /// writes the same value under an uppercase Id.
    /// </summary>
    unsafe internal static void ihu(CConexaoManaus* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
        }
    }

    /// <summary>
    /// Always returns null, whatever docXML holds.
    /// </summary>
    unsafe internal static string ihv(CConexaoManaus* c, XmlDocument docXML)
    {
        return null;
    }

    /// <summary>
    /// The Manaus methods build their header with irm instead of isn. Each operation has its own
    /// proxy class, and each exposes an Execute method that takes the header and the data.
    /// </summary>
    unsafe internal static string ihx(CConexaoManaus* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = irm((CConexaoAbrasf*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Manaus_RecepcionarLoteRps_Hom.RecepcionarLoteRPS ws = new Manaus_RecepcionarLoteRps_Hom.RecepcionarLoteRPS();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
        else
        {
            Manaus_RecepcionarLoteRps_Pro.RecepcionarLoteRPS ws = new Manaus_RecepcionarLoteRps_Pro.RecepcionarLoteRPS();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Renames ConsultarLoteRpsEnvio to ConsultarSituacaoLoteRpsEnvio and writes the result back to
    /// the ref argument before jix runs. A caller therefore sees the rewritten request even when
    /// false is returned.
    /// </summary>
    unsafe internal static bool ihz(CConexaoManaus* c, ref string sXmlConsultaSituacao)
    {
        string sXmlXSD, sRetorno = string.Empty;
        sXmlXSD = sXmlConsultaSituacao.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
        sXmlConsultaSituacao = sXmlXSD;
        sRetorno = jix((CConexaoNFSeBase*)c, sXmlXSD);
        // This is an exact substring test with no whitespace or prefix allowed. A response
        // containing <Situacao>3</Situacao> passes and returns true; only the literal text for
        // value 4 returns false.
        if (sRetorno.Contains("<Situacao>4</Situacao>"))
            return false;
        // On success the ref argument is replaced by the response, with its root renamed back to
        // ConsultarLoteRpsResposta.
        sXmlConsultaSituacao = sRetorno.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
        return true;
    }

    /// <summary>
    /// Consults the batch status with an irm header, selecting the Hom or Pro proxy by nfo.
    /// </summary>
    unsafe internal static string iia(CConexaoManaus* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = irm((CConexaoAbrasf*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Manaus_ConsultarSituacaoLoteRps_Hom.ConsultarSituacaoLoteRps ws = new Manaus_ConsultarSituacaoLoteRps_Hom.ConsultarSituacaoLoteRps();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
        else
        {
            Manaus_ConsultarSituacaoLoteRps_Pro.ConsultarSituacaoLoteRps ws = new Manaus_ConsultarSituacaoLoteRps_Pro.ConsultarSituacaoLoteRps();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Looks up an NFS-e by RPS with the same irm header and nfo proxy selection.
    /// </summary>
    unsafe internal static string iib(CConexaoManaus* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = irm((CConexaoAbrasf*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Manaus_ConsultarNfsePorRps_Hom.ConsultarNfsePorRps ws = new Manaus_ConsultarNfsePorRps_Hom.ConsultarNfsePorRps();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
        else
        {
            Manaus_ConsultarNfsePorRps_Pro.ConsultarNfsePorRps ws = new Manaus_ConsultarNfsePorRps_Pro.ConsultarNfsePorRps();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// Cancels an NFS-e with the same irm header and nfo proxy selection.
    /// </summary>
    unsafe internal static string iid(CConexaoManaus* c, string sURL, string sDadosMsg)
    {
        string sCabecalho = irm((CConexaoAbrasf*)c);
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            Manaus_CancelarNfse_Hom.CancelarNfse ws = new Manaus_CancelarNfse_Hom.CancelarNfse();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
        else
        {
            Manaus_CancelarNfse_Pro.CancelarNfse ws = new Manaus_CancelarNfse_Pro.CancelarNfse();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            return ws.Execute(sCabecalho, sDadosMsg);
        }
    }

    /// <summary>
    /// 0x8007000E, the standard out-of-memory HRESULT, goes to AfxThrowMemoryException.
    /// AfxThrowOleException is then called with hr; the code does not return early between the two
    /// calls.
    /// </summary>
    unsafe internal static void iih(int hr)
    {
        if ((hr == (int)unchecked((int)0x8007000EL)))
        {
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }

    /// <summary>
    /// These getters return fixed namespace strings. iim and iin return the same value, as do iik
    /// and iio, and iil and iip.
    /// </summary>
    internal unsafe static string iii(CConexaoMaracanau* c)
    {
        return "http://www.w3.org/2001/XMLSchema-instance";
    }

    internal unsafe static string iij(CConexaoMaracanau* c)
    {
        return "http://ws.speedgov.com.br/cabecalho_v1.xsd";
    }

    internal unsafe static string iik(CConexaoMaracanau* c)
    {
        return "http://ws.speedgov.com.br/tipos_v1.xsd";
    }

    internal unsafe static string iil(CConexaoMaracanau* c)
    {
        return "http://www.w3.org/2000/09/xmldsig#";
    }

    internal unsafe static string iim(CConexaoMaracanau* c)
    {
        return "http://ws.speedgov.com.br/enviar_lote_rps_envio_v1.xsd";
    }

    internal unsafe static string iin(CConexaoMaracanau* c)
    {
        return "http://ws.speedgov.com.br/enviar_lote_rps_envio_v1.xsd";
    }

    internal unsafe static string iio(CConexaoMaracanau* c)
    {
        return "http://ws.speedgov.com.br/tipos_v1.xsd";
    }

    internal unsafe static string iip(CConexaoMaracanau* c)
    {
        return "http://www.w3.org/2000/09/xmldsig#";
    }

    /// <summary>
    /// Writes an uppercase Id with the Lote_ prefix, so sNumLote "7" gives Id="Lote_7".
    /// </summary>
    unsafe internal static void iiu(CConexaoMaracanau* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
        }
    }

    internal unsafe static string iiy(CConexaoMaracanau* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Rewrites a response according to iEnum. 0 renames the root text, 1 and 2 handle query
    /// responses, and 4 handles cancellation. Any other value returns the string unchanged.
    /// </summary>
    internal unsafe static string ija(CConexaoMaracanau* c, string sMensagemXml, int iEnum)
    {
        if (iEnum == 0)
        {
            sMensagemXml = sMensagemXml.Replace("RecepcionarLoteRpsResposta", "EnviarLoteRpsResposta");
        }
        else
        {
            switch (iEnum)
            {
                case 1:
                case 2:
                    {
                        XmlDocument document = new XmlDocument();
                        // Parsing happens before the success test, so malformed XML throws even on
                        // the paths that would return the string unchanged.
                        document.LoadXml(sMensagemXml);
                        // This is a case-sensitive literal match; a value written with other
                        // spacing or case is treated as success.
                        if (sMensagemXml.Contains("<Sucesso>false</Sucesso>")) // Erro
                        {
                            XmlDocument erros = new XmlDocument();
                            erros.AppendChild(erros.CreateXmlDeclaration("1.0", "UTF-8", ""));
                            XmlElement erroRoot = erros.CreateElement("ListaMensagemRetorno");
                            // The MensagemRetorno children of the first ConsultarLoteRpsResposta
                            // found by jjb are gathered into the new document.
                            XmlNode errosNodes = jjb((CConexaoNFSeBase*)c, "ConsultarLoteRpsResposta", document, 0, "", true);
                            XmlElement mensagemRetorno = erros.CreateElement("MensagemRetorno");
                            foreach (XmlNode err in errosNodes.ChildNodes)
                            {
                                if (err.LocalName == "MensagemRetorno")
                                {
                                    // Only one MensagemRetorno element is created. Each match
                                    // appends its inner XML to it, and re-appending moves the same
                                    // node instead of copying it. Two server messages with Codigo
                                    // and Mensagem therefore become one MensagemRetorno holding
                                    // Codigo, Mensagem, Codigo, Mensagem.
                                    mensagemRetorno.InnerXml = mensagemRetorno.InnerXml + err.InnerXml;
                                    erroRoot.AppendChild(mensagemRetorno);
                                }
                            }

                            erros.AppendChild(erroRoot);
                            // InnerXml of the new document includes the XML declaration added
                            // above.
                            return erros.InnerXml;
                        }
                        else if (iEnum == 1)
                        {
                            XmlNode infNfse = jjc((CConexaoNFSeBase*)c, "InfNfse", document, 0, "");
                            if (infNfse != null)
                            {
                                foreach (XmlNode no in infNfse.ChildNodes)
                                {
                                    if (no.LocalName == "DataEmissao")
                                    {
                                        // A date-only value of 10 characters, such as yyyy-MM-dd,
                                        // becomes yyyy-MM-ddT00:00:00. Values of 11 or more
                                        // characters are kept as they are, and the loop stops
                                        // after the first change.
                                        if (no.InnerText.Length < 11)
                                        {
                                            no.InnerText = no.InnerText + "T00:00:00";
                                            break;
                                        }
                                    }
                                }
                            }

                            return document.InnerXml;
                        }

                        // An iEnum 2 success reaches this break and returns the original text
                        // unparsed.
                        break;
                    }

                case 4: // Cancelamento
                    {
                        if (sMensagemXml.Contains("<Sucesso>false</Sucesso>")) // Erro
                        {
                            XmlDocument document = new XmlDocument();
                            document.LoadXml(sMensagemXml);
                            XmlDocument erros = new XmlDocument();
                            erros.AppendChild(erros.CreateXmlDeclaration("1.0", "UTF-8", ""));
                            XmlElement cancRoot = erros.CreateElement("CancelarNfseResposta");
                            // The DataHora text of the server response is copied into the new root
                            // ahead of the message list.
                            XmlNode dataHora = jjb((CConexaoNFSeBase*)c, "DataHora", document, 0, "", true);
                            XmlElement dtHrUTC = erros.CreateElement("DataHora");
                            dtHrUTC.AppendChild(erros.CreateTextNode(dataHora.InnerText));
                            cancRoot.AppendChild(dtHrUTC);
                            XmlElement erroRoot = erros.CreateElement("ListaMensagemRetorno");
                            XmlNode errosNodes = jjb((CConexaoNFSeBase*)c, "CancelarNfseResposta", document, 0, "", true);
                            XmlElement mensagemRetorno = erros.CreateElement("MensagemRetorno");
                            // Uses the same single-node gathering as the query branch, but reads
                            // children of CancelarNfseResposta.
                            foreach (XmlNode err in errosNodes.ChildNodes)
                            {
                                if (err.LocalName == "MensagemRetorno")
                                {
                                    mensagemRetorno.InnerXml = mensagemRetorno.InnerXml + err.InnerXml;
                                    erroRoot.AppendChild(mensagemRetorno);
                                }
                            }

                            cancRoot.AppendChild(erroRoot);
                            erros.AppendChild(cancRoot);
                            return erros.InnerXml;
                        }
                        else
                        {
                            // On success the confirmation element is renamed by text replacement;
                            // every occurrence is renamed, including closing tags.
                            sMensagemXml = sMensagemXml.Replace("InfConfirmacaoCancelamento", "Confirmacao");
                        }

                        break;
                    }
            }
        }

        return sMensagemXml;
    }

    unsafe internal static string ijn(CConexaoBetha200* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// versao comes from hgn here, whereas the batch element in ijp takes its versao from hfc. The
    /// dsig prefix is bound to the XML signature namespace.
    /// </summary>
    unsafe internal static void ijo(CConexaoBetha200* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
        }
    }

    /// <summary>
    /// For sNumLote "15" this gives Id="Lote_15", with versao taken from hfc.
    /// </summary>
    unsafe internal static void ijp(CConexaoBetha200* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Removes InscricaoMunicipal elements before sending, choosing which ones by iEnum. Case 0
    /// handles the batch, case 4 handles cancellation, and any other value, including the 1 and 2
    /// passed by iju and ijy, strips only the Prestador one.
    /// </summary>
    internal unsafe static string ijq(CConexaoBetha200* c, string sDadosMsg, int iEnum)
    {
        XmlDocument docDadosMsg = new XmlDocument();
        docDadosMsg.LoadXml(sDadosMsg);
        switch (iEnum)
        {
            case 0: // Envio dos Dados no lote
                {
                    XmlNode lote;
                    lote = jjc((CConexaoNFSeBase*)c, "LoteRps", docDadosMsg, 0, "");
                    // When no LoteRps is found, control leaves the switch and the original
                    // sDadosMsg text is returned, with its whitespace kept as it was.
                    if (lote != null)
                    {
                        XmlNode iMLote;
                        // Both the batch-level and the Prestador-level InscricaoMunicipal are
                        // removed, each searched under its own parent name.
                        iMLote = jjc((CConexaoNFSeBase*)c, "InscricaoMunicipal", docDadosMsg, 0, "LoteRps");
                        if (iMLote != null)
                            lote.RemoveChild(iMLote);
                        XmlNode prestador;
                        prestador = jjc((CConexaoNFSeBase*)c, "Prestador", docDadosMsg, 0, "");
                        if (prestador != null)
                        {
                            XmlNode iMPrestador;
                            iMPrestador = jjc((CConexaoNFSeBase*)c, "InscricaoMunicipal", docDadosMsg, 0, "Prestador");
                            if (iMPrestador != null)
                                prestador.RemoveChild(iMPrestador);
                        }

                        return docDadosMsg.InnerXml;
                    }

                    break;
                }
            case 4: // Cancelamento das NFSe
                {
                    XmlNode identificacaoNFSe;
                    identificacaoNFSe = jjc((CConexaoNFSeBase*)c, "IdentificacaoNfse", docDadosMsg, 0, "");
                    if (identificacaoNFSe != null)
                    {
                        XmlNode iMIdentificacao;
                        // The search here passes an empty parent filter, so it finds the first
                        // InscricaoMunicipal jjc matches anywhere in the document, and that node
                        // is removed from IdentificacaoNfse.
                        iMIdentificacao = jjc((CConexaoNFSeBase*)c, "InscricaoMunicipal", docDadosMsg, 0, "");
                        if (iMIdentificacao != null)
                            identificacaoNFSe.RemoveChild(iMIdentificacao);
                    }

                    return docDadosMsg.InnerXml;
                }

            default:
                {
                    XmlNode prestador;
                    prestador = jjc((CConexaoNFSeBase*)c, "Prestador", docDadosMsg, 0, "");
                    if (prestador != null)
                    {
                        XmlNode iMPrestador;
                        iMPrestador = jjc((CConexaoNFSeBase*)c, "InscricaoMunicipal", docDadosMsg, 0, "Prestador");
                        if (iMPrestador != null)
                            prestador.RemoveChild(iMPrestador);
                    }

                    return docDadosMsg.InnerXml;
                }
        }

        return sDadosMsg;
    }

    /// <summary>
    /// Returns the tail of OutrasInformacoes under InfNfse, starting at the fixed address prefix;
    /// jjb is called with false here. The http form is tested before the https form, and the two
    /// cannot overlap because https differs from http at the fifth character. Text "Veja
    /// &lt;prefix&gt;123" yields "&lt;prefix&gt;123", and text without either prefix yields an
    /// empty string.
    /// </summary>
    unsafe internal static string ijr(CConexaoBetha200* c, XmlDocument docXML)
    {
        string sOutrasInformacoes;
        XmlNode eOutrasInformacoes = jjb((CConexaoNFSeBase*)c, "OutrasInformacoes", docXML, 0, "InfNfse", false);
        if (eOutrasInformacoes != null)
        {
            sOutrasInformacoes = eOutrasInformacoes.InnerText;
            if (sOutrasInformacoes.Contains("http://e-gov.betha.com.br/e-nota/"))
            {
                ushort iInd = unchecked((ushort)sOutrasInformacoes.IndexOf("http://e-gov.betha.com.br/e-nota/"));
                return sOutrasInformacoes.Substring(iInd, sOutrasInformacoes.Length - iInd);
            }
            else if (sOutrasInformacoes.Contains("https://e-gov.betha.com.br/e-nota/"))
            {
                ushort iInd = unchecked((ushort)sOutrasInformacoes.IndexOf("https://e-gov.betha.com.br/e-nota/"));
                return sOutrasInformacoes.Substring(iInd, sOutrasInformacoes.Length - iInd);
            }
        }

        return "";
    }

    /// <summary>
    /// These proxies take a request object instead of two strings. nfseDadosMsg and nfseCabecMsg
    /// are filled in and returnField of the reply is returned.
    /// </summary>
    unsafe internal static string ijt(CConexaoBetha200* c, string sURL, string sDadosMsg)
    {
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            FlyNota200_Hom.NfseWSService ws = new FlyNota200_Hom.NfseWSService();
            FlyNota200_Hom.RecepcionarLoteRps ws1 = new FlyNota200_Hom.RecepcionarLoteRps();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            ws1.nfseDadosMsg = sDadosMsg;
            ws1.nfseCabecMsg = isn((CConexaoAbrasf200*)c);
            return ws.RecepcionarLoteRps(ws1).returnField;
        }
        else
        {
            FlyNota200_Pro.NfseWSService ws = new FlyNota200_Pro.NfseWSService();
            FlyNota200_Pro.RecepcionarLoteRps ws1 = new FlyNota200_Pro.RecepcionarLoteRps();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            ws1.nfseDadosMsg = sDadosMsg;
            ws1.nfseCabecMsg = isn((CConexaoAbrasf200*)c);
            return ws.RecepcionarLoteRps(ws1).returnField;
        }
    }

    unsafe internal static string iju(CConexaoBetha200* c, string sDadosMsg)
    {
        // Passing 1 sends ijq to its default branch, so only the Prestador InscricaoMunicipal is
        // removed.
        return ijq(c, sDadosMsg, 1);
    }

    unsafe internal static string ijv(CConexaoBetha200* c, string sURL, string sDadosMsg)
    {
        string sRetorno;
        try
        {
            // This method picks the Hom proxy when hdw returns true, instead of testing nfo like
            // the other senders.
            if (hdw((CConexaoNFSeBase*)c))
            {
                FlyNota200_Hom.NfseWSService ws = new FlyNota200_Hom.NfseWSService();
                FlyNota200_Hom.ConsultarLoteRps ws1 = new FlyNota200_Hom.ConsultarLoteRps();
                jiz((CConexaoNFSeBase*)c, ws, sURL);
                ws1.nfseDadosMsg = sDadosMsg;
                ws1.nfseCabecMsg = isn((CConexaoAbrasf200*)c);
                return ws.ConsultarLoteRps(ws1).returnField;
            }
            else
            {
                FlyNota200_Pro.NfseWSService ws = new FlyNota200_Pro.NfseWSService();
                FlyNota200_Pro.ConsultarLoteRps ws1 = new FlyNota200_Pro.ConsultarLoteRps();
                jiz((CConexaoNFSeBase*)c, ws, sURL);
                ws1.nfseDadosMsg = sDadosMsg;
                ws1.nfseCabecMsg = isn((CConexaoAbrasf200*)c);
                return ws.ConsultarLoteRps(ws1).returnField;
            }
        }
        catch (Exception ex)
        {
            // Foi gerado um erro ao tentar consultar o lote, mas pode ser que o lote ainda não tenha sido processado.
            if (ex.Message.ToString().Contains("Lote de RPS ainda não processado:"))
            {
                // Only an exception whose message contains that exact phrase is turned into an
                // empty result. Any other exception is rethrown with throw, which keeps its
                // original stack trace.
                sRetorno = "";
            }
            else
                throw;
        }

        return sRetorno;
    }

    /// <summary>
    /// Cancels with the same request-object pattern as ijt, choosing the proxy by nfo.
    /// </summary>
    unsafe internal static string ijx(CConexaoBetha200* c, string sURL, string sDadosMsg)
    {
        if ((nfo((VALTANODadosDF_MestreNFSe*)((long)c + 1392)) == 2))
        {
            FlyNota200_Hom.NfseWSService ws = new FlyNota200_Hom.NfseWSService();
            FlyNota200_Hom.CancelarNfse ws1 = new FlyNota200_Hom.CancelarNfse();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            ws1.nfseDadosMsg = sDadosMsg;
            ws1.nfseCabecMsg = isn((CConexaoAbrasf200*)c);
            return ws.CancelarNfse(ws1).returnField;
        }
        else
        {
            FlyNota200_Pro.NfseWSService ws = new FlyNota200_Pro.NfseWSService();
            FlyNota200_Pro.CancelarNfse ws1 = new FlyNota200_Pro.CancelarNfse();
            jiz((CConexaoNFSeBase*)c, ws, sURL);
            ws1.nfseDadosMsg = sDadosMsg;
            ws1.nfseCabecMsg = isn((CConexaoAbrasf200*)c);
            return ws.CancelarNfse(ws1).returnField;
        }
    }

    unsafe internal static string ijy(CConexaoBetha200* c, string sDadosMsg)
    {
        // Passing 2 also reaches the default branch of ijq, so this strips only the Prestador
        // InscricaoMunicipal, the same as iju.
        return ijq(c, sDadosMsg, 2);
    }
}
