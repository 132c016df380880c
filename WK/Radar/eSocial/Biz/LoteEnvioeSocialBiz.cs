namespace WK.Radar.eSocial.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.eSocial.Data;
    using WK.Radar.Objetos;

    /// <summary>Makes the eSocial batches of a company's events in one environment.</summary>
    public class LoteEnvioeSocialBiz : RadarBiz
    {
        /// <summary>eSocial takes at most 50 events in a batch.</summary>
        public const int MAXIMO_EVENTOS_LOTE = 50;

        private readonly TipoIdentificacaoAmbiente ambiente;

        public LoteEnvioeSocialBiz(Empresa empresa, TipoIdentificacaoAmbiente ambiente) : base(empresa)
        {
            this.ambiente = ambiente;
        }

        public void SetEmpresa(Empresa empresa) => Empresa = empresa;

        /// <summary>
        /// The validated or confirmed events of the filter's types that no batch holds yet; the records
        /// still holding events never validated come back as invalid.
        /// </summary>
        public EventoeSocial[] BuscaEventosDisponiveisParaEnvio(RegistroeSocialFiltro filtro, out RegistroeSocial[] registrosInvalidos)
        {
            var registros = new RegistroeSocialBiz(Empresa, ambiente).BuscaRegistros(filtro).ToList();
            registrosInvalidos = registros.Where(r => r.Eventos.Any(e => e.Status == StatusEventoeSocial.Gerado)).ToArray();
            return registros.SelectMany(r => r.Eventos)
                .Where(e => e.Status == StatusEventoeSocial.Validado || e.Status == StatusEventoeSocial.Confirmado)
                .ToArray();
        }

        /// <summary>One batch per branch and group, of at most 50 events, earliest deadline first.</summary>
        public IEnumerable<LoteEnvioeSocial> CriaLotesEnvioeSocial(IEnumerable<EventoeSocial> eventos, int idResponsavel, OrigemRegistroeSocial origem)
        {
            var lotes = new List<LoteEnvioeSocial>();
            foreach (var grupo in eventos.GroupBy(e => new { e.IdFilial, Grupo = RegistroeSocial.GetTipoGrupo(e.Tipo) }))
            {
                var ordenados = grupo.OrderBy(e => e.DataPrazo).ToList();
                for (int i = 0; i < ordenados.Count; i += MAXIMO_EVENTOS_LOTE)
                {
                    var eventosLote = ordenados.Skip(i).Take(MAXIMO_EVENTOS_LOTE).ToList();
                    lotes.Add(new LoteEnvioeSocial
                    {
                        IdFilial = grupo.Key.IdFilial,
                        Ambiente = ambiente,
                        Grupo = grupo.Key.Grupo,
                        Origem = origem,
                        IdResponsavel = idResponsavel,
                        DataGeracao = DateTimeHelper.Now,
                        DataPrazo = eventosLote.Min(e => e.DataPrazo),
                        StatusEnvio = StatusLoteEnvio.NaoEnviado,
                        StatusConsulta = StatusLoteConsulta.NaoInformado,
                        Eventos = eventosLote
                    });
                }
            }
            return lotes;
        }

        /// <summary>"Lote 1/3 - group - date": its place among the batches made together.</summary>
        public string GetDescricaoLote(LoteEnvioeSocial lote, int indice, int total) =>
            string.Format("Lote {0}/{1} - {2} - {3:dd/MM/yyyy HH:mm}", indice + 1, total, lote.Grupo.GetDescricao(), lote.DataGeracao);

        /// <summary>Keeps the batch and marks its events as in a batch.</summary>
        public void Grava(ref LoteEnvioeSocial lote)
        {
            foreach (var evento in lote.Eventos)
                evento.Status = StatusEventoeSocial.EmLote;
            LoteEnvioeSocialDataService.Instance.Grava(Empresa as AbreEmpresaResult ?? new AbreEmpresaResult(Empresa, RadarInstance.Modulo), ambiente, ref lote);
            new RegistroeSocialBiz(Empresa, ambiente).AtualizaEventos(lote.Eventos);
        }
    }
}
