/*
 * GravaRegistroSOC files each imported event under a record found by its type and by the branch
 * whose CNPJ matches the event's employer. It keeps every record it touches in memory and returns
 * them from GetRegistros. Nothing reaches storage until the caller passes each record to
 * GravaRegistroSimplificado.
 */
namespace WK.Radar.Folha.eSocial.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using WK.Dados;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// Gathers imported events into the open company's records (one per type and branch, in the
    /// environment given), then stores each record. An event already held (same event id) is replaced.
    /// </summary>
    public class ImportacaoEventoeSocialHelper : IDisposable
    {
        private readonly RegistroeSocialBiz biz;
        /// <summary>
        /// Records touched during the import, each loaded or created at most once.
        /// </summary>
        private readonly List<RegistroeSocial> registros = new List<RegistroeSocial>();

        public ImportacaoEventoeSocialHelper(TipoIdentificacaoAmbiente ambiente)
        {
            biz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual, ambiente);
        }

        public void GravaRegistroSOC(EventoeSocial evento)
        {
            // GetFilial throws for an unknown employer before anything is added, so such an event
            // leaves the records untouched.
            int filial = GetFilial(evento);
            var registro = registros.FirstOrDefault(r => r.Tipo == evento.Tipo && r.IdFilial == filial);
            if (registro == null)
            {
                // Lookup order is the in-memory list first, then storage, then a new empty record.
                registro = biz.Busca(evento.Tipo, filial) ?? new RegistroeSocial { Tipo = evento.Tipo, IdFilial = filial };
                registros.Add(registro);
            }
            // Events are matched by IDEvento; a new one is appended.
            int anterior = registro.Eventos.FindIndex(e => e.IDEvento == evento.IDEvento);
            if (anterior < 0)
            {
                registro.Eventos.Add(evento);
                return;
            }
            // The replacement keeps the stored event's Id, so saving overwrites it instead of
            // adding a second copy.
            evento.Id = registro.Eventos[anterior].Id;
            registro.Eventos[anterior] = evento;
        }

        /// <summary>The branch whose CNPJ begins with the employer's number (ideEmpregador/nrInsc).</summary>
        private int GetFilial(EventoeSocial evento)
        {
            var documento = new XmlDocument();
            // The imported bytes are decoded as Windows-1252 before the XML is parsed.
            documento.LoadXml(Encoding.GetEncoding("Windows-1252").GetString(evento.XmlImportacao));
            var inscricao = documento.GetElementsByTagName("nrInsc");
            // Only the first nrInsc element anywhere in the document counts.
            string numero = inscricao.Count > 0 ? inscricao[0].InnerText : string.Empty;
            // CNPJs are compared by their digits only. Example: nrInsc "12345678" matches a branch
            // whose CNPJ is "12.345.678/0001-90", since its digits begin with it; with several
            // matches, the first in list order wins. An empty number matches nothing.
            var filial = Repositorio.Lista<Filial>(biz.Empresa.Id)
                .FirstOrDefault(f => numero.Length > 0 && new string((f.Cnpj ?? string.Empty).Where(char.IsDigit).ToArray()).StartsWith(numero));
            if (filial == null)
                throw new WKConsistenciaException("Empregador " + numero + " não é filial da empresa.");
            return filial.Id;
        }

        /// <summary>
        /// The live list is returned, not a copy, so changes made through it affect what later
        /// calls find.
        /// </summary>
        public List<RegistroeSocial> GetRegistros() => registros;

        public void GravaRegistroSimplificado(ref RegistroeSocial registro) => biz.Grava(ref registro);

        public void Dispose() => biz.Dispose();
    }
}
