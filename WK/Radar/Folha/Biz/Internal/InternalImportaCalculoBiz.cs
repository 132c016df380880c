/*
 * Rebuilds each hand-composed sheet's totalizers in place. For every calculated item, each
 * accumulator of its pay item is mapped by Base to a sheet base for the payroll kind, and the
 * item's value is added or subtracted there. Each base value is then set from its accumulated sum,
 * the INSS bases capped by the INSS table valid for the calculation. The sheet's old totalizers
 * are replaced by the new ones.
 */
namespace WK.Radar.Folha.Biz.Internal
{
    using System;
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Biz.Interfaces;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>
    /// Processes payroll sheets composed by hand: rebuilds each sheet's totalizers from its items,
    /// by the bases each item accumulates into (its accumulators) and the kind of payroll. It runs in
    /// this process.
    /// </summary>
    public class InternalImportaCalculoBiz : MarshalByRefObject, IImportaCalculoBiz, IDisposable
    {
        public bool ExecucaoRemota { get; set; }

        public void ProcessaFolha(ref ParametrosComposicaoValores parametros)
        {
            var eventoBiz = new EventoBiz(parametros.Empresa);
            var inss = new WK.Radar.Folha.Biz.INSSBiz(parametros.Empresa);
            foreach (var folha in parametros.FolhaFuncionarioCollection)
            {
                // One totalizer per base type per sheet, created on first use.
                var totais = new Dictionary<TipoAcumulador, Totalizador>();
                foreach (var item in folha.GetEventosCalculados())
                {
                    var evento = eventoBiz.Le(item.IdEvento);
                    // Items whose pay item can't be read add nothing.
                    if (evento == null)
                        continue;
                    foreach (var acumulador in evento.GetAcumuladores())
                    {
                        var tipo = Base(acumulador.Tipo, folha.TipoFolha);
                        if (tipo == null)
                            continue;
                        Totalizador total;
                        if (!totais.TryGetValue(tipo.Value, out total))
                            totais[tipo.Value] = total = new Totalizador { TipoAcumulador = tipo.Value };
                        // Example: items of 1000 and 200 on the INSS accumulator, the second one
                        // subtracting, give 800.
                        total.ValorAcumulado += acumulador.Operacao == TipoOperacao.Subtracao ? -item.ValorCalculado : item.ValorCalculado;
                    }
                }
                // Without a calculation there is no INSS table and so no cap.
                var tabela = parametros.Calculo == null ? null : inss.BuscaTabelaVigente(parametros.Calculo.Competencia.ParaMesAno(), parametros.Calculo.FinalFolha);
                foreach (var total in totais.Values)
                {
                    total.ValorBase = total.ValorAcumulado;
                    // Caps the INSS base at the ValorLimite of the bracket GetAliquotaReferencia
                    // returns; e.g. accumulated 9000 with a limit of 7500 gives base 7500.
                    if ((total.TipoAcumulador == TipoAcumulador.BaseINSS || total.TipoAcumulador == TipoAcumulador.BaseINSS13) && tabela != null)
                        total.ValorBase = Math.Min(total.ValorAcumulado, tabela.GetAliquotaReferencia(total.ValorAcumulado).ValorLimite);
                }
                // Cleared first so totalizers from an earlier run don't stay beside the new ones.
                folha.LimpaTotalizadores();
                folha.AdicionaTotalizador(new List<Totalizador>(totais.Values).ToArray());
            }
        }

        /// <summary>The base of the sheet an item's accumulator goes into, by the kind of payroll.</summary>
        private static TipoAcumulador? Base(TipoAcumulador acumulador, TipoFolha tipoFolha)
        {
            // Both 13th-salary kinds feed the 13th FGTS and INSS bases, but only Folha13Salario
            // feeds the 13th IRRF total; accumulator types not listed give null and are ignored.
            bool decimoTerceiro = tipoFolha == TipoFolha.Folha13Salario || tipoFolha == TipoFolha.Folha13Complementar;
            switch (acumulador)
            {
                case TipoAcumulador.FGTS:
                    return decimoTerceiro ? TipoAcumulador.BaseFGTS13 : tipoFolha == TipoFolha.Rescisao ? TipoAcumulador.BaseFGTSRescisao : TipoAcumulador.BaseFGTS;
                case TipoAcumulador.INSS:
                    return decimoTerceiro ? TipoAcumulador.BaseINSS13 : TipoAcumulador.BaseINSS;
                case TipoAcumulador.IRRF:
                    return tipoFolha == TipoFolha.Folha13Salario ? TipoAcumulador.BaseTotalIRRF_13 : TipoAcumulador.BaseIRRF;
                default:
                    return null;
            }
        }

        public void Dispose()
        {
        }
    }
}
