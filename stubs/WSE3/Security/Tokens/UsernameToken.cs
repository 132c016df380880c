// Stands in for WSE 3.0's Microsoft.Web.Services3.Security.Tokens.UsernameToken: the OASIS UsernameToken
// (WS-Security 1.0 username token profile) with a random nonce, the creation time and, with SendHashed,
// the password digest Base64(SHA-1(nonce + created + password)).
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public class UsernameToken : SecurityToken
    {
        public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private const string Perfil = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#";

        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
            Nonce = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(Nonce);
            Created = DateTime.UtcNow;
        }

        public string Username { get; }

        public string Password { get; }

        public PasswordOption PasswordOption { get; }

        public byte[] Nonce { get; }

        public DateTime Created { get; }

        public static string Digest(byte[] nonce, string created, string password)
        {
            using (var sha = SHA1.Create())
            {
                byte[] texto = Encoding.UTF8.GetBytes(created + password);
                byte[] tudo = new byte[nonce.Length + texto.Length];
                nonce.CopyTo(tudo, 0);
                texto.CopyTo(tudo, nonce.Length);
                return Convert.ToBase64String(sha.ComputeHash(tudo));
            }
        }

        public override XmlElement GetXml(XmlDocument document)
        {
            string created = Created.ToString("yyyy-MM-ddTHH:mm:ssZ");
            var token = document.CreateElement("wsse", "UsernameToken", Wsse);
            token.SetAttribute("Id", Wsu, "SecurityToken-" + Guid.NewGuid());
            Elemento(token, "wsse", "Username", Wsse, Username);
            if (PasswordOption != PasswordOption.SendNone)
            {
                bool hash = PasswordOption == PasswordOption.SendHashed;
                Elemento(token, "wsse", "Password", Wsse, hash ? Digest(Nonce, created, Password) : Password)
                    .SetAttribute("Type", Perfil + (hash ? "PasswordDigest" : "PasswordText"));
            }
            Elemento(token, "wsse", "Nonce", Wsse, Convert.ToBase64String(Nonce));
            Elemento(token, "wsu", "Created", Wsu, created);
            return token;
        }

        private static XmlElement Elemento(XmlElement pai, string prefixo, string nome, string ns, string valor)
        {
            var elemento = pai.OwnerDocument.CreateElement(prefixo, nome, ns);
            elemento.InnerText = valor;
            pai.AppendChild(elemento);
            return elemento;
        }
    }
}
