/*
 * Works out one employee's attendance-prize result for a calculation period. It loads the employee
 * and the bank-of-hours movements, records an occurrence when the bank has no closing movement,
 * and adds a negative-bank fault. It then walks the computed days, asking the situation,
 * mandatory-absence and flexible-hour services for faults. Finally it lets the flexible-hour
 * service judge the collected days by week.
 */
namespace PNPremio.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PNPremio.Domain;
    using WK;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Biz;
    using WK.Radar.Ponto.Objetos;

    internal class PremioAssiduidadeService
    {
        private readonly BuscaInfoApuracaoBiz buscaInfoApuracaoBiz;
        private readonly FuncionarioBiz funcionarioBiz;
        private readonly CachedApuracoesDataSource cachedApuracoes;

        private readonly SituacaoNaoPermitidaService situacaoNaoPermitidaService;
        private readonly AusenciaHorarioObrigatorioService ausenciaHorarioObrigatorioService;
        private readonly BancoNegativoService bancoNegativoService;
        /// <summary>
        /// Not readonly: a fresh instance is made on each CalculaPremio call so that use days from
        /// one employee never carry into the next.
        /// </summary>
        private HorarioFlexivelService horarioFlexivelService;

        public PremioAssiduidadeService(FuncionarioBiz funcionarioBiz, BuscaInfoApuracaoBiz buscaInfoApuracaoBiz, CachedApuracoesDataSource cachedApuracoes, IEnumerable<Situacao> situacoesNaoPermitidas)
        {
            this.buscaInfoApuracaoBiz = buscaInfoApuracaoBiz;
            this.funcionarioBiz = funcionarioBiz;
            this.cachedApuracoes = cachedApuracoes;

            this.situacaoNaoPermitidaService = new SituacaoNaoPermitidaService(situacoesNaoPermitidas);
            this.ausenciaHorarioObrigatorioService = new AusenciaHorarioObrigatorioService();
            this.bancoNegativoService = new BancoNegativoService();
        }

        public InformacaoPremio CalculaPremio(FuncionarioApurado funcApurado, Calculo calculo, ref OcorrenciaCollection ocorrencias)
        {
            // Sets the period on the shared lookup object before any of its queries below run.
            this.buscaInfoApuracaoBiz.SetPeriodoApuracao(calculo.InicioPonto, calculo.FinalPonto);
            IEnumerable<Marcacao> marcacoesDoDia;

            InformacaoPremio informacao = new InformacaoPremio();
            Funcionario funcionario = this.funcionarioBiz.Le(funcApurado.IdFuncionario);
            DateTime dataFinalConsiderada = calculo.FinalPonto;
            ICalculoBhDataSource apuracaoBanco = this.cachedApuracoes.GetMergedDataSource(funcionario, funcApurado.DiasApurados);
            informacao.Funcionario = funcionario;
            // The end date is the earlier of the period end and the last computed day; e.g. a
            // period ending on day 30 with days computed up to day 20 reads movements only up to
            // day 20.
            if (funcApurado.DiasApurados.Count > 0 && funcApurado.DiasApurados[funcApurado.DiasApurados.Count - 1].Data < dataFinalConsiderada)
            {
                dataFinalConsiderada = funcApurado.DiasApurados[funcApurado.DiasApurados.Count - 1].Data;
            }
            ICollection<MovimentoBancoDeHoras> movsBancoHoras = this.buscaInfoApuracaoBiz.GetMovimentosBH(apuracaoBanco, calculo.InicioPonto, dataFinalConsiderada);
            // This only adds an occurrence; a missing closing movement doesn't stop the
            // calculation.
            this.VerificaApuracao(funcionario, movsBancoHoras, ref ocorrencias);
            FaltaPremio falta = this
                .bancoNegativoService
                .ApuraFalta(movsBancoHoras);
            // A negative bank sets the BancoHorasNegativo flag as well as adding the fault.
            if (falta != null)
            {
                informacao.BancoHorasNegativo = true;
                informacao.AdicionaFaltaPremio(falta);
            }

            // Without computed days no per-day checks run, so the employee gets no situation,
            // absence or flexible-hour faults.
            if (funcApurado.DiasApurados.Count > 0)
            {
                this.horarioFlexivelService = new HorarioFlexivelService();
                foreach (DiaApurado diaApurado in funcApurado.DiasApurados)
                {
                    marcacoesDoDia = this.buscaInfoApuracaoBiz.GetMarcacoesDoDia(funcionario, diaApurado.Data);
                    Horario horarioDoDia = this.buscaInfoApuracaoBiz.GetHorarioApuracao(funcionario, diaApurado.Data).Horario;

                    IEnumerable<FaltaPremio> situacoes = this.situacaoNaoPermitidaService.ApuraFaltas(diaApurado.Data, diaApurado.SituacoesApuradas);
                    IEnumerable<FaltaPremio> ausenciasHorarioObrigatorio = this.ausenciaHorarioObrigatorioService.ApuraFaltas(marcacoesDoDia, horarioDoDia, diaApurado.Data);

                    informacao.AdicionaFaltaPremio(situacoes);
                    informacao.AdicionaFaltaPremio(ausenciasHorarioObrigatorio);
                    // Unlike the other checks, this one only records the day; its faults are
                    // produced after the loop, once all days are known.
                    this.horarioFlexivelService.AdicionaDiaSeTeveUsoHorarioFlexivel(marcacoesDoDia, horarioDoDia, diaApurado.Data);
                }

                informacao.AdicionaFaltaPremio(this.horarioFlexivelService.ApuraFaltas());
            }

            return informacao;
        }

        private void VerificaApuracao(Funcionario funcionario, ICollection<MovimentoBancoDeHoras> movimentos, ref OcorrenciaCollection ocorrencias)
        {
            // A null or empty movement list counts as having no closing movement.
            MovimentoBancoDeHoras ultimoMovimento = movimentos != null ? movimentos.LastOrDefault() : null;
            if (ultimoMovimento == null || ultimoMovimento.Tipo != TipoMovimentoBH.Zeramento)
            {
                if (ocorrencias == null)
                {
                    // The list is created on demand and handed back through the ref parameter, so
                    // the caller receives it even if it passed null.
                    ocorrencias = new OcorrenciaCollection();
                }

                ocorrencias.Add(new OcorrenciaException(string.Format("{0} - {1} - Zeramento não apurado", funcionario.Codigo, funcionario.Nome), "Para que o saldo negativo do banco seja demonstrado no relatório o banco deve estar com o zeramento apurado, o que ocorre na apuração do último dia do período ponto."));
            }
        }
    }
}
