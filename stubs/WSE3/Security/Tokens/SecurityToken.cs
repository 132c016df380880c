// Stands in for WSE 3.0's Microsoft.Web.Services3.Security.Tokens.SecurityToken: a token that writes itself as XML.
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public abstract class SecurityToken
    {
        public abstract XmlElement GetXml(XmlDocument document);
    }
}
