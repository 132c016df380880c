/*
 * Downloads eSocial event files from the SOC web service, imports them into the eSocial registry
 * and records an EventoSOC for each imported event; it also sends receipts back to SOC. Both
 * service calls authenticate with a WS-Security UsernameToken, produced by the nested credential
 * classes that plug into the WCF client. The chosen environment, set by the constructor or
 * SetAmbienteeSocial, drives the working folder, the Biz objects and the tpAmb check on each file,
 * and must not be None when files are processed. Downloads, imports and receipts report problems
 * as occurrences rather than exceptions. Dispose releases the Biz objects this instance has
 * created.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.Xml;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.Folha.eSocial;
using WK.Radar.Objetos;
using WK.Radar.Objetos.eSocial.Soc;
using WK.Radar.Windows;
using WK.Xml;
using WK.Radar.Folha.eSocial.Helpers;
using FPSOC.SOCEnvioReciboService;
using Microsoft.Web.Services3.Security.Tokens;
using FPSOC.SOCDownloadArquivosService;
using System.ServiceModel.Description;
using System.ServiceModel.Security.Tokens;
using System.ServiceModel.Security;
using Ionic.Zip;


namespace FPSOC
{
    public class ComunicacaoSOCClient : IDisposable
    {
        /// <summary>
        /// Message code that both services return on success. It is compared as an exact string
        /// against codigoMensagem.
        /// </summary>
        private const string MSG_OK = "SOC-100";
        private WK.TipoIdentificacaoAmbiente Ambiente { get; set; }
        private EventoSOCBiz eventoSOCBiz;
        private RegistroeSocialBiz registroeSocialBiz;
        /// <summary>
        /// Each Biz object is created on first use with the Ambiente current at that moment. A
        /// later SetAmbienteeSocial does not replace an instance that already exists.
        /// </summary>
        private EventoSOCBiz EventoSOCBiz => eventoSOCBiz ?? (eventoSOCBiz = new EventoSOCBiz(RadarInstance.EmpresaAtual, Ambiente));
        private RegistroeSocialBiz RegistroeSocialBiz => registroeSocialBiz ?? (registroeSocialBiz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual, Ambiente));
        /// <summary>
        /// Builds the working folder under the company's payroll data directory and creates it if
        /// it is missing. For example, an Ambiente whose numeric value is 2 gives "&lt;data
        /// dir&gt;eSocial2\SOC\".
        /// </summary>
        protected string SOCPath()
        {
            // The path embeds the numeric environment value, so None is rejected before any folder
            // is created.
            if (Ambiente == WK.TipoIdentificacaoAmbiente.None) throw new WKConsistenciaException("Tipo de ambiente do eSocial não definido.");
            var path = string.Format("{0}eSocial{1}\\SOC\\", RadarInstalacao.GetDiretorioDados(Modulo.FolhaPagamento, RadarInstance.EmpresaAtual.Empresa), (ushort)Ambiente, "eSocial");
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }

            return path;
        }

        public ComunicacaoSOCClient(WK.TipoIdentificacaoAmbiente ambiente)
        {
            Ambiente = ambiente;


        }

        public void SetAmbienteeSocial(WK.TipoIdentificacaoAmbiente ambiente)
        {
            Ambiente = ambiente;
        }

        #region SOAP

        #region [ SOAP CredentialsToken ]

        /// <summary>
        /// Client credentials behavior whose only change is the token manager it hands to WCF. That
        /// manager is what routes token serialization to CustomTokenSerializer.
        /// </summary>
        public class CustomCredentials : ClientCredentials
        {
            public CustomCredentials() { }

            protected CustomCredentials(CustomCredentials cc) : base(cc) { }

            public override SecurityTokenManager CreateSecurityTokenManager()
            {
                return new CustomSecurityTokenManager(this);
            }

            /// <summary>
            /// WCF clones credentials when it builds channels. Without this override the clone
            /// would be a plain ClientCredentials and would lose the custom serializer.
            /// </summary>
            protected override ClientCredentials CloneCore()
            {
                return new CustomCredentials(this);
            }
        }

        internal class CustomSecurityTokenManager : System.ServiceModel.ClientCredentialsSecurityTokenManager
        {
            public CustomSecurityTokenManager(CustomCredentials cred) : base(cred)
            {
            }

            /// <summary>
            /// The requested version is ignored. Tokens are always written with WS-Security 1.1.
            /// </summary>
            public override SecurityTokenSerializer CreateSecurityTokenSerializer(SecurityTokenVersion version)
            {
                SecurityTokenSerializer s = new CustomTokenSerializer(System.ServiceModel.Security.SecurityVersion.WSSecurity11);
                return s;
            }
        }

        internal class CustomTokenSerializer : System.ServiceModel.Security.WSSecurityTokenSerializer
        {
            public CustomTokenSerializer(System.ServiceModel.Security.SecurityVersion sv) : base(sv) { }

            /// <summary>
            /// Replaces WCF's own username-token XML with the one built by WSE 3. With
            /// PasswordOption.SendHashed the password is sent as a digest rather than in clear
            /// text.
            /// </summary>
            protected override void WriteTokenCore(System.Xml.XmlWriter writer, System.IdentityModel.Tokens.SecurityToken token)
            {
                // Only username tokens are expected here. Any other token type fails this cast
                // with InvalidCastException.
                UserNameSecurityToken userToken = (UserNameSecurityToken)token;

                var wseToken = (Microsoft.Web.Services3.Security.Tokens.SecurityToken)new UsernameToken(userToken.UserName, userToken.Password, PasswordOption.SendHashed);
                System.Xml.XmlElement xmlToken = wseToken.GetXml(new XmlDocument());

                // The WSE XML is written raw after one string substitution, applied only to the
                // first "Nonce" in the markup, which adds a Base64Binary EncodingType attribute to
                // the nonce.
                writer.WriteRaw(xmlToken.OuterXml.ReplaceFirst("Nonce", "Nonce EncodingType=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary\""));
            }
        }

        #endregion


        /// <summary>
        /// Faz download de arquivos SOC através de serviço
        /// </summary>
        /// <returns>Lista de ocorrências com informações sobre o processamento dos arquivos baixaxos</returns>
        public OcorrenciaCollection BuscarEventosSOC(ParametrosDownloadEventos parametros, WaitForm waitForm)
        {
            // Service failures never escape this method. Each one becomes an entry in this
            // collection, together with the occurrences returned by the import of each downloaded
            // package.
            var retorno = new OcorrenciaCollection();
            using (var client = new DownloadArquivosWsClient("WSDownloadArquivos"))
            {
                // The endpoint's behaviors collection holds one behavior per type. The default
                // credentials are therefore removed first so that the custom ones can be added in
                // their place.
                client.ChannelFactory.Endpoint.Behaviors.Remove<ClientCredentials>();

                var cred = new CustomCredentials();
                cred.UserName.UserName = parametros.Usuario;
                cred.UserName.Password = parametros.Senha;

                client.ChannelFactory.Endpoint.Behaviors.Add(cred);

                try
                {
                    var vo = new downloadArquivosEsocialWsVo();

                    // Only Producao and ProducaoRestrita are mapped. Any other value leaves
                    // ambienteEsocial at its default, although it is still flagged as specified
                    // below.
                    switch (parametros.Ambiente)
                    {
                        case WK.TipoIdentificacaoAmbiente.Producao:
                            vo.ambienteEsocial = ambienteEsocialEnum.PRODUCAO;
                            break;
                        case WK.TipoIdentificacaoAmbiente.ProducaoRestrita:
                            vo.ambienteEsocial = ambienteEsocialEnum.PRE_PRODUCAO;
                            break;
                    }
                    vo.ambienteEsocialSpecified = true;
                    vo.tipoBuscaEmpresa = SOCDownloadArquivosService.tipoBuscaEmpresaEnum.CODIGO_SOC;
                    vo.tipoBuscaEmpresaSpecified = true;

                    vo.codigoEmpresa = parametros.CodigoEmpresa;

                    vo.identificacaoWsVo = new SOCDownloadArquivosService.identificacaoUsuarioWsVo();
                    vo.identificacaoWsVo.codigoEmpresaPrincipal = parametros.CodigoEmpresaPrincipal;
                    vo.identificacaoWsVo.codigoResponsavel = parametros.CodigoResponsavel;
                    vo.identificacaoWsVo.codigoUsuario = parametros.CodigoUsuario;

                    // Dates are sent as short date strings, so their format follows the current
                    // culture.
                    vo.dataInicio = parametros.DataInicial.ToShortDateString();
                    vo.dataFim = parametros.DataFinal.ToShortDateString();

                    // The same request object is reused for each requested type and only
                    // tipoEvento changes. A type without a case below keeps the tipoEvento set by
                    // the previous iteration, or the enum default on the first pass.
                    foreach (var tipo in parametros.GetTipos())
                    {
                        waitForm.Description = "Efetuando download de eventos " + RegistroeSocial.GetDescricaoTipoEvento(tipo) + "..";

                        switch (tipo)
                        {
                            case TipoRegistroeSocial.S2210:
                                vo.tipoEvento = tipoEventoEsocialEnum.S2210;
                                break;
                            case TipoRegistroeSocial.S2220:
                                vo.tipoEvento = tipoEventoEsocialEnum.S2220;
                                break;
                            case TipoRegistroeSocial.S2230:
                                vo.tipoEvento = tipoEventoEsocialEnum.S2230;
                                break;
                            case TipoRegistroeSocial.S2240:
                                vo.tipoEvento = tipoEventoEsocialEnum.S2240;
                                break;
                            case TipoRegistroeSocial.S3000:
                                vo.tipoEvento = tipoEventoEsocialEnum.S3000;
                                break;
                            default:
                                break;
                        }

                        vo.tipoEventoSpecified = true;

                        // One call per event type. On success, bytesArquivo holds a zip package
                        // that ProcessaArquivosSOC unpacks and imports.
                        downloadArquivosWsRetornoVo informacaoGeral = client.downloadArquivosEsocial(vo);

                        if (informacaoGeral.informacaoGeral.codigoMensagem == MSG_OK)
                        {
                            retorno.Add(new WK.OcorrenciaException(RegistroeSocial.GetDescricaoTipoEvento(tipo) + " - " + informacaoGeral.informacaoGeral.mensagem,
                                informacaoGeral.informacaoGeral.codigoMensagem + " - " + informacaoGeral.informacaoGeral.mensagem));

                            retorno.AddRange(ProcessaArquivosSOC(parametros, informacaoGeral.bytesArquivo));
                        }
                        else
                        {
                            // A failed call that carries no detail entries adds no occurrence.
                            // Only the first detail entry is reported.
                            if (informacaoGeral?.informacaoGeral?.mensagemOperacaoDetalheList?.Length > 0)
                            {
                                retorno.Add(new WK.OcorrenciaException(RegistroeSocial.GetDescricaoTipoEvento(tipo) + " - " + informacaoGeral.informacaoGeral.mensagem,
                                    informacaoGeral.informacaoGeral.mensagemOperacaoDetalheList[0].codigo + " - " + informacaoGeral.informacaoGeral.mensagemOperacaoDetalheList[0].mensagem));
                            }
                        }
                    }
                }
                catch (System.ServiceModel.Security.SecurityAccessDeniedException)
                {
                    retorno.Add(new WK.OcorrenciaException("Falha ao buscar eventos SOC.", "Não foi possível efetuar a validação do usuário."));
                }
                catch (Exception ex)
                {
                    retorno.Add(new WK.OcorrenciaException("Falha ao buscar eventos SOC.", ex.Message));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Deletes the extracted event XMLs (S*.xml) and the downloaded package from the working
        /// folder. Other files in the folder are left in place.
        /// </summary>
        private void LimpaSOCPath()
        {
            var dir = new DirectoryInfo(SOCPath());
            foreach (FileInfo file in dir.GetFiles("S*.xml"))
            { file.Delete(); }
            foreach (FileInfo file in dir.GetFiles("SOC.zip"))
            { file.Delete(); }
        }

        /// <summary>
        /// Runs in stages: clear the folder, write and extract the zip, import every XML found,
        /// clear the folder again, then create or update an EventoSOC for each event imported in
        /// this run. Per-file errors are collected so that one bad file does not stop the others.
        /// </summary>
        private OcorrenciaCollection ProcessaArquivosSOC(ParametrosSOC parametros, byte[] bytesArquivo)
        {
            var ocorrencias = new OcorrenciaCollection();
            // Clearing first keeps leftovers from an earlier run from being imported together with
            // this package.
            LimpaSOCPath();

            try
            {
                var caminhoArquivoSOC = SOCPath() + "\\SOC.zip";
                File.WriteAllBytes(caminhoArquivoSOC, bytesArquivo);
                var pastaDestino = Path.GetFullPath(SOCPath());
                using (var zip = ZipFile.Read(caminhoArquivoSOC))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        // Each entry name is resolved against the destination folder. An entry
                        // whose full path does not start with that folder, for example "..\x.xml",
                        // is reported and not extracted.
                        var caminhoEntrada = Path.GetFullPath(Path.Combine(pastaDestino, entry.FileName));
                        if (!caminhoEntrada.StartsWith(pastaDestino, StringComparison.OrdinalIgnoreCase))
                        {
                            ocorrencias.Add(new WK.OcorrenciaException("Arquivo " + entry.FileName + " não foi extraído.", "Caminho do arquivo fora da pasta de destino."));
                            continue;
                        }
                        entry.Extract(pastaDestino, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch (Exception ex)
            {
                ocorrencias.Add(new WK.OcorrenciaException("Não foi possível efetuar gravação dos eventos importados.", ex.Message));
            }

            var eventos = new System.Collections.Generic.List<string>();

            using (var importacao = new ImportacaoEventoeSocialHelper(Ambiente))
            {
                // Every *.xml in the folder is imported, not only the S*.xml pattern that
                // LimpaSOCPath removes.
                foreach (var arquivo in Directory.GetFiles(SOCPath(), "*.xml"))
                {
                    try
                    {
                        var eventoeSocial = GetInformacoesEvento(arquivo);
                        importacao.GravaRegistroSOC(eventoeSocial);
                        // The event Id is collected only after GravaRegistroSOC succeeds. This
                        // list later limits which events receive an EventoSOC.
                        eventos.Add(eventoeSocial.IDEvento);
                    }
                    catch (Exception ex)
                    {
                        ocorrencias.Add(new OcorrenciaException("Importação do arquivo " + Path.GetFileName(arquivo) + " não foi efetuada.", ex.Message));
                    }
                }

                // The XMLs are no longer needed once their contents are held by the importer, so
                // the folder is emptied before the records are saved.
                LimpaSOCPath();

                var registros = importacao.GetRegistros();
                for (int i = 0; i < registros.Count; i++)
                {
                    var reg = registros[i];
                    // Passed by ref because saving may change the record. The events read from reg
                    // afterwards carry the ids used to build the key below.
                    importacao.GravaRegistroSimplificado(ref reg);

                    // Registros may contain events that were not part of this download. Only those
                    // whose IDEvento was imported in this run are given an EventoSOC.
                    foreach (var eventoeSocial in reg.GetEventos(new WK.Radar.eSocial.EventoeSocialFiltro()).Where(x => eventos.Contains(x.IDEvento)))
                    {
                        // Returns the stored EventoSOC for the same event when one exists. A
                        // repeated download therefore updates that record instead of starting a
                        // new one.
                        var evento = GetEventoSOC(eventoeSocial);

                        evento.IDEvento = eventoeSocial.IDEvento;
                        evento.Tipo = eventoeSocial.Tipo;
                        evento.DataGeracao = eventoeSocial.DataGeracao;
                        evento.Chave = new ChaveEventoeSocial(reg.Empresa, reg.Tipo, eventoeSocial.IdRegistro, reg.IdFilial, eventoeSocial.Id);
                        evento.IdFilial = eventoeSocial.IdFilial;
                        evento.IdParametros = parametros.Id;
                        // Every event saved here is marked as downloaded from SOC, whatever status
                        // it had before.
                        evento.Status = StatusEventoSOC.BaixadoSOC;
                        this.EventoSOCBiz.Grava(ref evento);
                    }
                }
            }

            return ocorrencias;
        }

        /// <summary>
        /// The lookup matches on IDEvento, filial and event type together. When nothing matches, a
        /// blank EventoSOC is returned for the caller to fill in.
        /// </summary>
        private EventoSOC GetEventoSOC(WK.Radar.eSocial.EventoeSocial evento)
        {
            var filtro = new EventoSOCFiltro();
            filtro.IDEvento = evento.IDEvento;
            filtro.AdicionaFilial(evento.IdFilial);
            filtro.AdicionaTipoRegistro(evento.Tipo);

            return this.EventoSOCBiz.Busca(filtro).FirstOrDefault() ?? new EventoSOC();
        }

        /// <summary>
        /// Detects the event type from the XML and returns an event object for that type and layout
        /// version. XML without a recognizable type is rejected with a consistency exception.
        /// </summary>
        private WK.Radar.eSocial.EventoeSocial GetEventoeSocial(string xml)
        {
            var tipoEvento = RegistrosHelper.GetTipoEvento(xml);
            if (tipoEvento == TipoRegistroeSocial.None)
            {
                throw new WKConsistenciaException("Arquivo não possui informações de envio/retorno.");
            }

            return RegistroeSocialHelper.GetEventoVersao(tipoEvento, new EventoeSocial(), RegistrosHelper.GetVersaoLeiaute(xml));
        }

        /// <summary>
        /// Imported XML is stored in this code page. Characters that Windows-1252 cannot represent
        /// are replaced by the encoding's fallback character when the bytes are produced.
        /// </summary>
        readonly static System.Text.Encoding encoder = System.Text.Encoding.GetEncoding("Windows-1252");

        /// <summary>
        /// Reads a file as UTF-8 and fills an EventoeSocial from it: the raw bytes, the
        /// deserialized content and identifying fields taken from the event element. Any exception
        /// thrown here is caught by ProcessaArquivosSOC and recorded against this file.
        /// </summary>
        private EventoeSocial GetInformacoesEvento(string arquivo)
        {
            string xmlRetorno = File.ReadAllText(arquivo, System.Text.Encoding.UTF8);

            var documentoRetorno = new XmlDocument();
            documentoRetorno.LoadXml(xmlRetorno);

            var eventoeSocial = GetEventoeSocial(xmlRetorno);
            eventoeSocial.XmlImportacao = encoder.GetBytes(xmlRetorno);
            eventoeSocial.SetArquivo(XMLHelper.GetObjectFromXmlBase64(eventoeSocial.GetTypeArquivo(), xmlRetorno));

            // The first child of the root element is taken as the event element. A root with no
            // children yields an event without Id, period or operation.
            if (documentoRetorno.DocumentElement.HasChildNodes)
            {
                var evento = documentoRetorno.DocumentElement.ChildNodes[0];
                if (evento != null)
                {
                    eventoeSocial.IDEvento = XmlDeserializer.GetSafeAttribute(evento, "Id");
                    var ideEvento = evento["ideEvento"];
                    if (ideEvento != null)
                    {
                        // A missing or unparsable perApur gives MesAno.MinValue, not null.
                        eventoeSocial.Periodo = XmlDeserializer.GetSafeElement(ideEvento, "perApur", string.Empty).ToCompetencia() ?? MesAno.MinValue;
                        // indRetif equal to 3 marks an exclusion. Any other value, including a
                        // missing one, is treated as an inclusion.
                        eventoeSocial.OperacaoeSocial = XmlDeserializer.GetSafeUshortElement(ideEvento, "indRetif") == (ushort)3 ? TipoOperacaoEvento.Exclusao : TipoOperacaoEvento.Inclusao;
                        // S3000 events take their receipt from RegistroS3000Helper. Every other
                        // type reads nrRecibo directly from ideEvento.
                        if (eventoeSocial.Tipo == TipoRegistroeSocial.S3000)
                        {
                            eventoeSocial.NroReciboRetificacao = RegistroS3000Helper.GetReciboEvento(string.Empty, Ambiente, eventoeSocial, "");
                        }
                        else
                        {
                            eventoeSocial.NroReciboRetificacao = XmlDeserializer.GetSafeElement(ideEvento, "nrRecibo", string.Empty);
                        }

                        // For example, a file with tpAmb 1 imported under an Ambiente whose value
                        // is 2 is rejected, unless the event type belongs to the "outros" group
                        // that RegistroOutros identifies.
                        if (XmlDeserializer.GetSafeUshortElement(ideEvento, "tpAmb") != (ushort)Ambiente && !RegistroeSocial.RegistroOutros(eventoeSocial.Tipo))
                        {
                            throw new WKConsistenciaException("Ambiente do arquivo incompatível com ambiente configurado para importação (" + Ambiente.GetDescricao() + ").");
                        }
                    }
                }
            }

            return eventoeSocial;
        }

        /// <summary>
        /// Envia Recibo de Eventos já baixados no servidor para manter sincronização de retorno no serviço SOC
        /// </summary>
        /// <returns>Operação realizada com sucesso</returns>
        public bool EnviarReciboSOC(ParametrosEnvioRecibo parametros, OcorrenciaCollection ocorrencias)
        {
            using (var client = new ESocialWsClient("WSEnvioeSocial"))
            {
                client.ChannelFactory.Endpoint.Behaviors.Remove<ClientCredentials>();

                var cred = new CustomCredentials();
                cred.UserName.UserName = parametros.Usuario;
                cred.UserName.Password = parametros.Senha;

                client.ChannelFactory.Endpoint.Behaviors.Add(cred);


                try
                {
                    var vo = new eSocialIncluirRespostaWsVo();
                    vo.codigoEmpresa = parametros.CodigoEmpresa;
                    vo.status = parametros.Status;
                    vo.numeroRecibo = parametros.Recibo;
                    vo.idArquivo = parametros.IDEvento;
                    vo.descricaoRetorno = parametros.Retorno;
                    vo.tipoBuscaEmpresa = SOCEnvioReciboService.tipoBuscaEmpresaEnum.CODIGO_SOC;
                    vo.tipoBuscaEmpresaSpecified = true;

                    vo.identificacaoWsVo = new SOCEnvioReciboService.identificacaoUsuarioWsVo();
                    // The password goes both in the username token and, inside the request body,
                    // as chaveAcesso.
                    vo.identificacaoWsVo.chaveAcesso = parametros.Senha;
                    vo.identificacaoWsVo.codigoEmpresaPrincipal = parametros.CodigoEmpresaPrincipal;
                    vo.identificacaoWsVo.codigoResponsavel = parametros.CodigoResponsavel;
                    vo.identificacaoWsVo.codigoUsuario = parametros.CodigoUsuario;

                    var retorno = client.incluirRespostaEsocial(vo);
                    // Detail messages are recorded even when the call succeeds. Only the first
                    // detail entry is reported.
                    if (retorno?.informacaoGeral?.mensagemOperacaoDetalheList?.Length > 0)
                    {
                        ocorrencias.Add(new OcorrenciaException(retorno.informacaoGeral.mensagem,
                            retorno.informacaoGeral.mensagemOperacaoDetalheList[0].codigo + " - " + retorno.informacaoGeral.mensagemOperacaoDetalheList[0].mensagem));
                    }
                    return retorno.informacaoGeral.codigoMensagem == MSG_OK;

                }
                catch (System.ServiceModel.Security.SecurityAccessDeniedException)
                {
                    ocorrencias.Add(new WK.OcorrenciaException("Falha ao enviar recibo eSocial.", "Não foi possível efetuar a validação do usuário."));
                }
                catch (Exception ex)
                {
                    ocorrencias.Add(new WK.OcorrenciaException("Falha ao enviar recibo eSocial.", ex.Message));
                }
            }

            // Reached only when an exception was caught above.
            return false;
        }

        #endregion

        #region IDisposable Support

        private bool disposedValue = false;

        /// <summary>
        /// Only Biz objects that were actually created are disposed. The flag turns repeated calls
        /// into no-ops, and the disposing argument is not consulted.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                this.eventoSOCBiz?.Dispose();
                this.registroeSocialBiz?.Dispose();

                disposedValue = true;
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
