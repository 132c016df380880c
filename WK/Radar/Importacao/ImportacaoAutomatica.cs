/*
 * Runs one of the program's file imports without a window, for a company the caller gives. The
 * function name picks an import type from a fixed table, and a new instance is created for each
 * call. Unless predefined models are asked for, a registered layout matching both name and
 * function is attached. The company is then opened for the import, and whatever company was open
 * before is put back afterwards, even when the import throws.
 */
namespace WK.Radar.Importacao
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Runs without a window the import that RadarImportacaoForm runs for a function's name.</summary>
    public class ImportacaoAutomatica
    {
        /// <summary>
        /// Keys are matched ignoring case, so "empregadoimp" finds the employee import.
        /// </summary>
        private static readonly Dictionary<string, Type> importacoes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "EmpregadoImp", typeof(ImportacaoEmpregado) },
            { "AdicionaisImp", typeof(ImportacaoAdicional) },
            { "DepartamentoImp", typeof(ImportacaoDepartamento) },
            { "ComposicaoValoresImp", typeof(ImportacaoComposicaoValores) },
            { "EscalaImp", typeof(ImportacaoEscala) },
            { "HorarioImp", typeof(ImportacaoHorario) },
            { "DependenteImp", typeof(ImportacaoDependente) },
            { "CargoImp", typeof(ImportacaoCargo) },
        };

        /// <summary>Reads the file in the function's predefined layout instead of a registered one.</summary>
        public bool UtilizarModelosPreDefinidos { get; set; }

        /// <summary>Imports the file into the company; returns the records that were rejected.</summary>
        public OcorrenciaCollection Importa(AbreEmpresaResult empresa, string arquivo, string funcao, string leiaute, Modulo modulo, out bool ocorrenciasSignificativas)
        {
            // A null name is looked up as an empty string, which no key matches, so it ends in the
            // same consistency error as an unknown name.
            if (!importacoes.TryGetValue(funcao ?? string.Empty, out Type tipo))
                throw new WKConsistenciaException(string.Format("Importação \"{0}\" não encontrada.", funcao));
            var importacao = (RadarImportacao) Activator.CreateInstance(tipo);
            // Layouts are read from repository 0 before the company is opened; the first whose
            // name and function both match, ignoring case, is used, and none raises a consistency
            // error.
            if (!UtilizarModelosPreDefinidos)
                importacao.Leiaute = Repositorio.Lista<LeiauteImportacao>(0).FirstOrDefault(l =>
                        string.Equals(l.Nome, leiaute, StringComparison.OrdinalIgnoreCase) && string.Equals(l.Funcao, funcao, StringComparison.OrdinalIgnoreCase))
                    ?? throw new WKConsistenciaException(string.Format("Leiaute \"{0}\" não cadastrado para a importação \"{1}\".", leiaute, funcao));

            var anterior = RadarInstance.EmpresaAtual;
            RadarInstance.AbreEmpresa(empresa);
            try
            {
                importacao.Importa(arquivo);
            }
            finally
            {
                // Restores the state found on entry: if no company was open, none is left open.
                if (anterior == null)
                    RadarInstance.FechaEmpresa();
                else
                    RadarInstance.AbreEmpresa(anterior);
            }
            // Any occurrence at all counts as significant.
            ocorrenciasSignificativas = importacao.Ocorrencias.Count > 0;
            return importacao.Ocorrencias;
        }
    }
}
