// Stand-in for Microsoft.Web.Administration.ConfigurationElement and its collections: each element
// is a view on one XML element of the ServerManager's configuration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public abstract class ConfigurationElement
    {
        internal readonly XElement Elemento;

        internal ConfigurationElement(XElement elemento)
        {
            Elemento = elemento;
        }

        internal string Le(string nome) => (string) Elemento.Attribute(nome);

        internal T Le<T>(string nome, T padrao) where T : struct => Le(nome) is string valor ? (T) Enum.Parse(typeof(T), valor) : padrao;

        internal void Grava(string nome, object valor) => Elemento.SetAttributeValue(nome, valor);

        /// <summary>The child element of that name, created when first asked for.</summary>
        internal XElement Filho(string nome)
        {
            if (Elemento.Element(nome) == null)
                Elemento.Add(new XElement(nome));
            return Elemento.Element(nome);
        }
    }

    /// <summary>
    /// Unlike the real collection base, this one has no Count, Clear or int indexer. It offers only
    /// enumeration, Remove and the subclasses' Add.
    /// </summary>
    public abstract class ConfigurationElementCollectionBase<T> : IEnumerable<T> where T : ConfigurationElement
    {
        private readonly XElement elemento;
        private readonly string nome;
        private readonly Func<XElement, T> cria;

        internal ConfigurationElementCollectionBase(XElement elemento, string nome, Func<XElement, T> cria)
        {
            this.elemento = elemento;
            this.nome = nome;
            this.cria = cria;
        }

        internal T Novo(params object[] conteudo)
        {
            var novo = new XElement(nome, conteudo);
            elemento.Add(novo);
            return cria(novo);
        }

        public void Remove(T item) => item.Elemento.Remove();

        public IEnumerator<T> GetEnumerator() => elemento.Elements(nome).Select(cria).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
