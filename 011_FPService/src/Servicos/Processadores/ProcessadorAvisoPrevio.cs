/*
 * Builds due-date occurrences for employees whose indemnified notice period is ending. For each
 * notice configured for prior notices and each employee, it queries that employee's notice
 * records. It keeps the indemnified records whose end date falls within the notice's day window,
 * and turns them into occurrences carrying the dismissal reason and last worked day.
 */
using System.Collections.Generic;
using System.Linq;

using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using FPService.Dominio.Ocorrencias;

namespace FPService.Servicos.Processadores
{
    public class ProcessadorAvisoPrevio : Processador
    {
        readonly AvisoPrevioDataService avisoPrevioDataService;
        
        public ProcessadorAvisoPrevio(AbreEmpresaResult empresa,  IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) : base(empresa,  comunicadoVencimentos) 
        {
            avisoPrevioDataService = AvisoPrevioDataService.Instance;            
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // A null notice list disables processing. Otherwise it needs at least one notice
            // carrying the prior-notice flag.
            if (comunicadoVencimentos == null)
                return false;
            else
                return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.AvisoPrevio));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ret = new List<OcorrenciaVencimento>();

            // A notice may combine several due-date flags, and only those that include AvisoPrevio
            // are used.
            var comunicados = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.AvisoPrevio));

            foreach (ComunicacaoVencimento comunicado in comunicados)
            {
                foreach (Funcionario funcionario in funcionarios)
                {
                    // A new filter is made for each employee, so the query holds only this
                    // employee's id.
                    AvisoPrevioFiltro filtro = new AvisoPrevioFiltro();
                    filtro.AdicionaFuncionario(funcionario.Id);

                    // Window example: Dias 10 and a notice ending on the 25th means today must lie
                    // between the 15th and the 25th.
                    var ocorrenciasAviso = avisoPrevioDataService.Busca(empresa, filtro)
                        .Where(x => x.TipoAvisoPrevio == TipoAvisoPrevio.Indenizado) //Filtra os tipos de avisos PRÉVIO INDENIZADO indenizados
                        .Where(aviso => DateTimeHelper.Today.EstaEntre(aviso.TerminoAvisoPrevio.SubtractDays(comunicado.Dias), aviso.TerminoAvisoPrevio)) //Filtra os tipos de avisos que o fim do aviso  for dentro da quantidade determinada dias
                                           .Select(aviso => new OcorrenciaAvisoPrevio()
                                           {
                                               CodigoEmpregado = funcionario.Codigo,
                                               NomeEmpregado = funcionario.Nome,
                                               DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                                               CargoEmpregado = LeCargo(funcionario.IdCargo),
                                               Motivo = LeMotivoRescisao(aviso.CodigoMotivo),
                                               TipoAvisoPrevio = aviso.TipoAvisoPrevio,
                                               Vencimento = aviso.TerminoAvisoPrevio,
                                               UltimoDiaTrabalhado = aviso.DataDemissao,
                                               IdEmpregado = funcionario.Id,
                                               IdFilial = funcionario.IdFilial
                                           })
                                           .ToList();

                    // Results of every notice are appended, so the same record appears once per
                    // matching notice.
                    ret.AddRange(ocorrenciasAviso);
                }
            }

            return ret;
        }
    }   
}
