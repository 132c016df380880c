namespace WK.Radar.Objetos.Avisos.Factories
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Net.Configuration;
    using System.Net.Mail;
    using WK.Radar.Objetos.Avisos.Emails;

    /// <summary>
    /// Sends a module's notices: one e-mail per row type to the settings' addresses, the rows
    /// whose type has an employee notice also to each employee's own address, and keeps the
    /// notices for the employees to read. Mail goes by the program's system.net mailSettings.
    /// </summary>
    public abstract class AvisadorFactoryBase
    {
        /// <summary>The row types whose rows also go to each employee, and the type of that notice.</summary>
        private static readonly Dictionary<TipoOcorrenciaVencimento, TipoOcorrenciaVencimento> avisosEmpregado = new Dictionary<TipoOcorrenciaVencimento, TipoOcorrenciaVencimento>
        {
            { TipoOcorrenciaVencimento.OcorrenciaPonto, TipoOcorrenciaVencimento.OcorrenciaPontoEmpregado }
        };

        private readonly IAvisoVencimentoDataService dataService;
        private readonly AvisoEmailFactoryBase emailFactory;
        private readonly AvisoXmlFactoryBase xmlFactory;

        protected AvisadorFactoryBase(IAvisoVencimentoDataService dataService, AvisoEmailFactoryBase emailFactory, AvisoXmlFactoryBase xmlFactory)
        {
            this.dataService = dataService;
            this.emailFactory = emailFactory;
            this.xmlFactory = xmlFactory;
        }

        /// <summary>A module whose notices are only mailed, none kept for the employees.</summary>
        protected AvisadorFactoryBase(AvisoEmailFactoryBase emailFactory) : this(null, emailFactory, null)
        {
        }

        public void Avisar(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicacoes, IEnumerable<OcorrenciaVencimento> ocorrencias)
        {
            var destinatarios = comunicacoes.SelectMany(c => (c.Destinatarios ?? string.Empty).Split(';')).Select(d => d.Trim()).Where(d => d.Length > 0).Distinct().ToList();
            foreach (var tipo in ocorrencias.GroupBy(o => o.TipoOcorrenciaVencimento))
            {
                Envia(emailFactory.Montar(empresa, tipo.Key, tipo.ToList()), destinatarios);
                TipoOcorrenciaVencimento tipoEmpregado;
                if (avisosEmpregado.TryGetValue(tipo.Key, out tipoEmpregado))
                    foreach (var empregado in tipo.Where(o => !string.IsNullOrEmpty(o.EmailEmpregado)).GroupBy(o => o.EmailEmpregado))
                        Envia(emailFactory.Montar(empresa, tipoEmpregado, empregado.ToList()), new[] { empregado.Key });
                if (dataService != null)
                    dataService.Grava(empresa, xmlFactory.Montar(tipo.Key, tipo.ToList()));
            }
        }

        private static void Envia(Aviso aviso, IList<string> destinatarios)
        {
            var avisoEmail = aviso as AvisoEmail;
            if (avisoEmail == null || destinatarios.Count == 0)
                return;
            using (var mensagem = new MailMessage { Subject = avisoEmail.Assunto, Body = avisoEmail.MontaCorpoHtml(), IsBodyHtml = true })
            using (var smtp = new SmtpClient())
            {
                // Mono's SmtpClient leaves the delivery method of the mailSettings unread.
                var configuracao = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
                if (configuracao != null && configuracao.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    smtp.PickupDirectoryLocation = Directory.CreateDirectory(configuracao.SpecifiedPickupDirectory.PickupDirectoryLocation).FullName;
                }
                foreach (var destinatario in destinatarios)
                    mensagem.To.Add(destinatario);
                smtp.Send(mensagem);
            }
        }
    }
}
