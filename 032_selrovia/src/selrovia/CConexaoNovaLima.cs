using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;

namespace selrovia
{
	// Resumo:
	//     Classe de conexão com prefeitura Nova Lima
	[ComVisible(false)]
	[Serializable]
	public class CConexaoNovaLima : CConexaoNFSeBase
	{
		#region DEFINIÇÕES

			// Resumo:
			//     Retorna o link de NFSE a ser exibida para o usuário.
			//
			// Parâmetros:
			//   docXML:
			//     Resposta do consultar RPS.
			protected override string ObterLinkRetorno(XmlDocument docXML)
			{
				// Reads the URLConsulta element that RetornoMsgRetornoEnvio injects; if that
				// element was never added, the lookup finds nothing and no link can be built.
				return this.ObterNo("URLConsulta", docXML, 0, "", true).InnerText;
			}

		#endregion

		// Resumo:
		//     Inclui na resposta a URL de consulta da NFSE da prefeitura de Nova Lima.
		//
		// Parâmetros:
		//   sDadosMsg:
		//     XML de resposta do webservice.
		//
		// Retorna:
		//     XML de resposta com a URL de consulta.
		protected override string RetornoMsgRetornoEnvio(string sDadosMsg)
		{
			XmlDocument XmlDoc = new XmlDocument();
			XmlDoc.LoadXml(sDadosMsg);
			// The link is added only when the reply contains an issued invoice (CompNfse); other
			// replies, such as errors, return unchanged.
			if (this.LocalizarNo("CompNfse", XmlDoc, 0, "") != null)
			{
				XmlNode parentNode = this.ObterNo("Nfse", XmlDoc, 0, "", true);
				XmlNode nodeCNPJ = this.ObterNo("Cnpj", XmlDoc, 0, "", true);
				XmlNode nodeValorNotaFiscal = this.ObterNo("ValorServicos", XmlDoc, 0, "", true);
				XmlNode nodeNumeroNotaFiscal = this.ObterNo("Numero", XmlDoc, 0, "", true);
				XmlNode nodeCodigoVerific = this.ObterNo("CodigoVerificacao", XmlDoc, 0, "", true);
				XmlElement element = XmlDoc.CreateElement("URLConsulta");
				string text = string.Empty;
				// The provider's validation page takes CNPJ, service value, number and
				// verification code as comma-separated values in the query string, in that order.
				text = ((this.DadosConfiguracao.iHomologacaoProducao != 2) ? $"https://www.e-nfs.com.br/e-nfs_novalima/servlet/wvalidarautenticidadenfse?{nodeCNPJ.InnerText},{nodeValorNotaFiscal.InnerText},{nodeNumeroNotaFiscal.InnerText},{nodeCodigoVerific.InnerText}" : $"https://enfs-hom.abaco.com.br/novalima/servlet/wvalidarautenticidadenfse?{nodeCNPJ.InnerText},{nodeValorNotaFiscal.InnerText},{nodeNumeroNotaFiscal.InnerText},{nodeCodigoVerific.InnerText}");
				element.InnerText = text;
				parentNode.AppendChild(element);
				// CreateElement without a namespace makes the serializer emit xmlns="" on the new
				// node; that attribute is removed by this text replace.
				return XmlDoc.OuterXml.Replace("xmlns=\"\"", "");
			}
			return sDadosMsg;
		}
	}
}
