/*
 * Supplies the payroll-specific table of e-mail builders that the base factory reads through the
 * overridden property. Each builder takes the opened company and the rows of one kind and returns
 * the notice for them. The table is static, so it is built once per process and shared by every
 * factory instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FPService.Dominio.Avisos.Email;
using FPService.Dominio.Ocorrencias;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Factories;

namespace FPService.Factories
{
    /// <summary>
    /// Maps the type of each payroll row to the builder of its e-mail; the three eSocial groups share
    /// one. Each builder casts every row, so a list of one type holds only that type's class.
    /// </summary>
    public class AvisoEmailFactory : AvisoEmailFactoryBase
    {
        /// <summary>
        /// Returns the same static dictionary on every call, so all instances hand the base class
        /// one shared set of builders.
        /// </summary>
        protected override Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>> MontadoresEspecificos => montadoresFP;

        /// <summary>
        /// A key repeated in this initializer would throw ArgumentException when the type is
        /// initialized. The two dependent kinds take the same row class but build different
        /// notices. Cast is deferred, so a row of another class throws InvalidCastException only
        /// when the sequence is enumerated, not when the lambda runs.
        /// </summary>
        protected static readonly Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>> montadoresFP = new Dictionary<TipoOcorrenciaVencimento, Func<AbreEmpresaResult, IEnumerable<OcorrenciaVencimento>, Aviso>>
        {
            { TipoOcorrenciaVencimento.Atestado, (e, o) => new AvisoEmailAtestados(e, o.Cast<OcorrenciaAtestado>()) },
            { TipoOcorrenciaVencimento.AvisoPrevio, (e, o) => new AvisoEmailAvisoPrevio(e, o.Cast<OcorrenciaAvisoPrevio>()) },
            { TipoOcorrenciaVencimento.TerminoContrato, (e, o) => new AvisoEmailContratos(e, o.Cast<OcorrenciaContrato>()) },
            { TipoOcorrenciaVencimento.ProrrogacaoContrato, (e, o) => new AvisoEmailProrrogacoesContratos(e, o.Cast<OcorrenciaProrrogacaoContrato>()) },
            { TipoOcorrenciaVencimento.DependenteIR, (e, o) => new AvisoEmailDependenteIR(e, o.Cast<OcorrenciaDependente>()) },
            { TipoOcorrenciaVencimento.DependenteSalarioFamilia, (e, o) => new AvisoEmailDependenteSalarioFamilia(e, o.Cast<OcorrenciaDependente>()) },
            { TipoOcorrenciaVencimento.DocumentosVacinacaoSalarioFamilia, (e, o) => new AvisoEmailVacinacaoSalarioFamilia(e, o.Cast<OcorrenciaVacinacaoSalarioFamilia>()) },
            { TipoOcorrenciaVencimento.DocumentosFrequenciaEscolarSalarioFamilia, (e, o) => new AvisoEmailFrequenciaEscolarSalarioFamilia(e, o.Cast<OcorrenciaFrequenciaEscolarSalarioFamilia>()) },
            { TipoOcorrenciaVencimento.FimEstabilidade, (e, o) => new AvisoEmailEstabilidades(e, o.Cast<OcorrenciaEstabilidade>()) },
            { TipoOcorrenciaVencimento.ExamesMedicos, (e, o) => new AvisoEmailExames(e, o.Cast<OcorrenciaExames>()) },
            { TipoOcorrenciaVencimento.VencimentoFerias, (e, o) => new AvisoEmailFerias(e, o.Cast<OcorrenciaFerias>()) },
            { TipoOcorrenciaVencimento.ProgramacaoFerias, (e, o) => new AvisoEmailProgramacaoFerias(e, o.Cast<OcorrenciaProgramacaoFerias>()) },
            { TipoOcorrenciaVencimento.PagamentoRescisao, (e, o) => new AvisoEmailPagamentoRescisao(e, o.Cast<OcorrenciaPagamentoRescisao>()) },
            { TipoOcorrenciaVencimento.FechamentoFolha, (e, o) => new AvisoEmailFechamentoFolha(e, o.Cast<OcorrenciaFechamentoFolha>()) },
            { TipoOcorrenciaVencimento.FechamentoDCTFWeb, (e, o) => new AvisoEmailFechamentoDCTFWeb(e, o.Cast<OcorrenciaFechamentoDCTFWeb>()) },
            { TipoOcorrenciaVencimento.eSocial_Tabelas, (e, o) => new AvisoEmaileSocial(e, o.Cast<OcorrenciaeSocial>()) },
            { TipoOcorrenciaVencimento.eSocial_PENP, (e, o) => new AvisoEmaileSocial(e, o.Cast<OcorrenciaeSocial>()) },
            { TipoOcorrenciaVencimento.eSocial_SST, (e, o) => new AvisoEmaileSocial(e, o.Cast<OcorrenciaeSocial>()) },
        };
    }
}
