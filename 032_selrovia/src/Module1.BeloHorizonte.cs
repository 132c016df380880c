/*
 * Provides Belo Horizonte settings and web-service calls. iuf and iug stamp namespace, version and
 * Id attributes on header and lot elements, and iue supplies the tag name DataHora. Each of the
 * four call methods sets the proxy's static cAmbiente from nfo, creates the proxy and configures
 * it with jiz for the URL. It then invokes one operation with the header from irm and the data
 * message.
 */
using System;
using System.Xml;

internal partial class Module1
{
    internal static unsafe string iue(CConexaoBeloHorizonte* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// The header's version comes from hgn, while the lot's version comes from hfc.
    /// </summary>
    internal static unsafe void iuf(CConexaoBeloHorizonte* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Id is Lote_ followed by the lot number, so "57" gives Lote_57.
    /// </summary>
    internal static unsafe void iug(CConexaoBeloHorizonte* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe string iuh(CConexaoBeloHorizonte* c, string sURL, string sDadosMsg)
    {
        // cAmbiente is static and shared by every BeloHorizonte proxy, so it is set on each call
        // just before the instance is created.
        NFSeWebService.MG.BeloHorizonte.cAmbiente = nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
        NFSeWebService.MG.BeloHorizonte ws = new NFSeWebService.MG.BeloHorizonte();
        jiz((CConexaoNFSeBase*)c, ws, sURL);
        return ws.RecepcionarLoteRps(irm((CConexaoAbrasf*)c), sDadosMsg);
    }

    internal static unsafe string iui(CConexaoBeloHorizonte* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.MG.BeloHorizonte.cAmbiente = nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
        NFSeWebService.MG.BeloHorizonte ws = new NFSeWebService.MG.BeloHorizonte();
        jiz((CConexaoNFSeBase*)c, ws, sURL);
        return ws.ConsultarLoteRps(irm((CConexaoAbrasf*)c), sDadosMsg);
    }

    internal static unsafe string iuj(CConexaoBeloHorizonte* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.MG.BeloHorizonte.cAmbiente = nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
        NFSeWebService.MG.BeloHorizonte ws = new NFSeWebService.MG.BeloHorizonte();
        jiz((CConexaoNFSeBase*)c, ws, sURL);
        return ws.ConsultarNfsePorRps(irm((CConexaoAbrasf*)c), sDadosMsg);
    }

    internal static unsafe string iul(CConexaoBeloHorizonte* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.MG.BeloHorizonte.cAmbiente = nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
        NFSeWebService.MG.BeloHorizonte ws = new NFSeWebService.MG.BeloHorizonte();
        jiz((CConexaoNFSeBase*)c, ws, sURL);
        return ws.CancelarNfse(irm((CConexaoAbrasf*)c), sDadosMsg);
    }

}
