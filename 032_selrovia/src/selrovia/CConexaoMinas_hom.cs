using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Xml;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using selrovia.Validacao;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura Gravataí IPM Sistema
    [ComVisible(false)]
    [Serializable]
    public class CConexaoIPM : CConexaoIPMBase
    {
        #region DEFINIÇÕES
        //
        // Resumo:
        //     Realiza ajustes na estrutura do xml de cabecalho.
        //
        // Parâmetros:
        //   eCabec:
        //     XmlElement de cabec do xml de dados.
        //
        //     "Cabecalho"
        protected override void SalvaCabecProvedor(XmlElement eCabec)
        {
            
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
        protected override void SalvaAssinaturaLoteProvedor(XmlElement eLote, string sNumLote)
        {
        }

        protected override string StrCabVersao()
        {
            return "";
        }

        #region SERVICOS ASSINCRONOS
        //
        // Resumo:
        //     Faz o Upload de XML circe
        protected override string EnviarTXML(string url, string[] files, NameValueCollection nvc)
        {
            // Clock ticks give a unique-enough multipart boundary; for example ticks 255 give
            // "----------------------------ff".
            long lNumeroDocumento = DateTime.Now.Ticks;
            string boundary = "----------------------------" + lNumeroDocumento.ToString("x");

            // Each part is preceded by CRLF, "--", the boundary and CRLF. The body is closed
            // with the "--boundary--" terminator after the last file.
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] trailerbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";

            string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n Content-Type: application/octet-stream\r\n\r\n";

            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(url);

            wr.ContentType = "multipart/form-data; boundary=" + boundary;
            wr.Method = "POST";
            wr.KeepAlive = true;
            // SetHeader is applied before the body is written because headers cannot change once
            // the request stream is open.
            this.SetHeader(wr);
            
            // The body is assembled in memory first so ContentLength is known before the request
            // stream opens; the whole upload is held in RAM.
            Stream rs = new MemoryStream();


            foreach (string key in nvc.Keys)
            {
                string formitem = string.Format(formdataTemplate, key, nvc[key]);
                byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                rs.Write(formitembytes, 0, formitembytes.Length);
            }

            rs.Write(boundarybytes, 0, boundarybytes.Length);

            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                // Every file goes out under the same form field name, f1.
                string paramName = "f1";
                string header = string.Format(headerTemplate, paramName, file);
                byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);

                rs.Write(headerbytes, 0, headerbytes.Length);

                FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[1024];

                int bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                while (bytesRead != 0)
                {
                    rs.Write(buffer, 0, bytesRead);
                    bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                }

                byte[] closingbytes = i < files.Length - 1 ? boundarybytes : trailerbytes;
                rs.Write(closingbytes, 0, closingbytes.Length);

                fileStream.Close();
            }
            wr.ContentLength = rs.Length;
            Stream requestStream = wr.GetRequestStream();

            rs.Position = 0;
            // Convert.ToInt32 throws for a body over about 2 GB.
            byte[] tempBuffer = new byte[Convert.ToInt32(rs.Length)];
            rs.Read(tempBuffer, 0, tempBuffer.Length);
            rs.Close();

            requestStream.Write(tempBuffer, 0, tempBuffer.Length);
            requestStream.Close();

            WebResponse wresp = wr.GetResponse();

            Stream s2 = wresp.GetResponseStream();
            // The reply is decoded as ISO-8859-1 whatever charset the server declares.
            StreamReader sr = new StreamReader(s2, System.Text.Encoding.GetEncoding("iso-8859-1"));
            string res = sr.ReadToEnd();
            wresp.Close();

            return res;
        }
        #endregion

        #endregion
    }

    //
    // Resumo:
    //     Classe base de conexão com prefeituras do IPM Sistema
    public partial class CConexaoIPMBase
    {
        #region INTERFACE
        //
        // Resumo:
        //     Retorna o usuário de acesso ao portal do provedor
        protected unsafe string GetUsuario()
        {
            // The char* returned by ObterUsuario is read as a null-terminated string.
            return new string(this.ObterUsuario());
        }

        //
        // Resumo:
        //     Retorna a senha de acesso ao portal do provedor
        protected unsafe string GetSenha()
        {
            return new string(this.ObterSenha());
        }

        //
        // Resumo:
        //     Retorna o CNPJ do Prestador para validação do XML
        protected override string GetCnpjPrestadorMsg(string sMensagemXML)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(sMensagemXML);
            // The path is absolute and case-sensitive; any other root or casing returns "" rather
            // than throwing.
            XmlNode xmlNode = xmlDocument.SelectSingleNode("/nfse/prestador/cpfcnpj");
            if (xmlNode != null)
                return xmlNode.InnerText;
            else
                return "";
        }

        //
        // Resumo:
        //     Método responsável por limpar do dados do XML conetido campos vazios. 
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool RemoveTagEmptyXML(XmlNode node)
        {
            if (node.HasChildNodes)
            {
                // Children are walked backwards so removing one does not shift the indexes still
                // to be visited.
                for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
                {
                    if (RemoveTagEmptyXML(node.ChildNodes[i]))
                        node.RemoveChild(node.ChildNodes[i]);
                }
            }
            // A node counts as empty with no attributes, no remaining children and only whitespace text. Text nodes,
            // whose Attributes is null, qualify when blank, so whitespace-only text is removed
            // too.
            return (node.Attributes == null || node.Attributes.Count == 0) && !node.HasChildNodes && node.InnerText.Trim() == string.Empty;
        }

        #endregion
    }
}
