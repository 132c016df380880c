// Example start of part 022: asks the NF-e status service for an invoice's status by its access key
// and prints the status and reason given.
using System;
using System.Configuration;
using System.Xml;

static class Program
{
    const string NFe = "http://www.portalfiscal.inf.br/nfe";

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("uso: ConsultaNFe <chave de acesso> [tpAmb]");
            return 2;
        }
        string url = Environment.GetEnvironmentVariable("NFE_CONSULTA_URL") ?? ConfigurationManager.AppSettings["NFeConsultaUrl"];
        if (string.IsNullOrEmpty(url))
        {
            Console.WriteLine("Endereço do serviço não configurado: defina NFE_CONSULTA_URL ou NFeConsultaUrl no ConsultaNFe.exe.config.");
            return 1;
        }

        var servico = new NFeConsultaProtocolo4 { Url = url };
        foreach (XmlNode[] ret in servico.nfeConsultaNF(Mensagem(args[0], args.Length > 1 ? args[1] : "1")))
        {
            Console.WriteLine("cStat: " + Valor(ret, "cStat"));
            Console.WriteLine("xMotivo: " + Valor(ret, "xMotivo"));
            string nProt = Valor(ret, "protNFe", "infProt", "nProt");
            if (nProt != null)
                Console.WriteLine("nProt: " + nProt);
        }
        return 0;
    }

    /// <summary>The consSitNFe for the key, as the service's nfeDadosMsg.</summary>
    public static nfeDadosMsg Mensagem(string chave, string tpAmb)
    {
        var doc = new XmlDocument();
        XmlElement cons = doc.CreateElement("consSitNFe", NFe);
        cons.SetAttribute("versao", "4.00");
        cons.AppendChild(doc.CreateElement("tpAmb", NFe)).InnerText = tpAmb;
        cons.AppendChild(doc.CreateElement("xServ", NFe)).InnerText = "CONSULTAR";
        cons.AppendChild(doc.CreateElement("chNFe", NFe)).InnerText = chave;
        return new nfeDadosMsg { Any = new XmlNode[] { cons } };
    }

    /// <summary>The text of the element at the path inside a returned retConsSitNFe (null when absent).</summary>
    public static string Valor(XmlNode[] ret, string nome, params string[] caminho)
    {
        foreach (XmlNode no in ret)
        {
            if (no.LocalName != nome)
                continue;
            XmlNode atual = no;
            foreach (string filho in caminho)
                atual = atual?[filho, NFe];
            return atual?.InnerText;
        }
        return null;
    }
}
