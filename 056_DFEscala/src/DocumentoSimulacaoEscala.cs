using System;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Relatorio;

namespace DFEscala
{
    /// <summary>
    /// Classe Documento da Simulacao da Escala
    /// </summary>
    public class DocumentoSimulacaoEscala : IGeradorWKRel, IDisposable
    {
        #region Constantes
        public const string FUNCAO = "ESC";
        public const string TITULO = "Simulação de Escala";
        #endregion

        /// <summary>
        /// These fields are static, so every instance shares them; the filter is overwritten by
        /// each new constructor call and read later by GeraRelatorio.
        /// </summary>
        public static RelatorioSimulacaoEscalaFiltro simulacaoEscalaFiltro;
        /// <summary>
        /// Replaced on every GeraRelatorio call without disposing the previous one; Dispose only
        /// releases the last instance stored here.
        /// </summary>
        public static EscalaBiz escalaBiz;
        public static HorarioBiz horarioBiz;

        public DocumentoSimulacaoEscala(RelatorioSimulacaoEscalaFiltro filtro)
        {
            simulacaoEscalaFiltro = filtro;
        }

        /// <summary>
        /// Criador dos Campos que serão apresentados no Report
        /// </summary>
        public enum Campos
        {
            /// <summary>
            /// Fixed column ids passed as ulong to AdicionaColuna; dynamic team columns are added
            /// separately and addressed by position, not by these ids.
            /// </summary>
            Data = 101,
            DiaSemana = 102
        }

        #region IGeradorWKRel Members

        /// <summary>
        /// Método que Gera Relatorio com a função do Documento
        /// </summary>
        /// <param name="empresa">Objeto que representa a Empresa</param>
        /// <param name="nomeRelatorio">Nome para criar o Diretorio dos Relatorios(.rpt)</param>
        /// <returns>Retorna o Caminho do da função/Diretório</returns>
        public string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio)
        {
            return this.GeraRelatorio(empresa, nomeRelatorio, null);
        }

        /// <summary>
        /// Método que Gera Relatorio com a função do Documento
        /// </summary>
        /// <param name="empresa">Objeto que representa a Empresa</param>
        /// <param name="nomeRelatorio">Nome para criar o Diretorio dos Relatorios(.rpt)</param>
        /// <param name="arquivoSaida">Nome do Arquivo Relatorio (.rpt)</param>
        /// <returns>Retorna o Caminho do da função/Diretório</returns>
        public string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio, string arquivoSaida)
        {
            // The generator is created outside the try, so a failure in its constructor skips
            // FinalizaRelatorio and the cursor reset.
            GeradorRelatorios gerador = new GeradorRelatorios(empresa, Modulo.WinMix, FUNCAO, nomeRelatorio, arquivoSaida);
            try
            {
                WK.Radar.Windows.SetCursorForm.SetWaitCursor();
                ReflectionGeradorRelatorios reflectionGerador = new ReflectionGeradorRelatorios(gerador);

                escalaBiz = new EscalaBiz(empresa);
                
                // Assumes the id exists; a null escala would throw here and go through the catch
                // that finalizes the report.
                Escala escala = escalaBiz.Le(simulacaoEscalaFiltro.IdEscala);
                // Columns must be registered before any row is added, and in the same order as
                // GetTurmasEscala, because the values below are written by column index.
                this.AdicionaInformacaoColunas(escala.GetTurmasEscala(), reflectionGerador);
                this.AdicionaLinhas(empresa, escala, reflectionGerador);

                return gerador.GeraRelatorio();
            }
            catch (Exception)
            {
                // Finalizes the partly built report on any error and rethrows the original
                // exception unchanged.
                gerador.FinalizaRelatorio();
                throw;
            }
            finally
            {
                // Runs on success and failure alike so the wait cursor set above is always reset.
                WK.Radar.Windows.SetCursorForm.SetDefaultCursor();
            }
        }
        #endregion

        #region Metodos Auxiliares

        /// <summary>
        /// Adiciona Campos ao Report
        /// </summary>
        /// <param name="turmasEscala">Escala de Turmas</param>
        /// <param name="gerador">Relatorio Refletor de Campos Adicionais</param>
        private void AdicionaInformacaoColunas(Escala.TurmaEscala[] turmasEscala, ReflectionGeradorRelatorios gerador)
        {
            // The string names the ItemSimulacaoEscala property that feeds the column; renaming
            // the property breaks the column silently at run time.
            gerador.AdicionaColuna((ulong)Campos.Data, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "DataSimulada", 10));
            gerador.AdicionaColuna((ulong)Campos.DiaSemana, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "DiaSemana", 13));
            
            foreach (Escala.TurmaEscala turmaEscala in turmasEscala)
            {
                // One dynamic column per team, titled with the description of its TipoTurma; its
                // position in this loop becomes the index used when filling values.
                gerador.AdicionaColunaDinamica(EnumHelper.GetDescricao(turmaEscala.TipoTurma), 35, Convert.ToByte('E'));
            }
        }

        /// <summary>
        /// Adiciona as Linhas do Report
        /// </summary>
        /// <param name="empresa">Objeto que representa a Empresa</param>
        /// <param name="escala">Objeto que representa a Escala</param>
        /// <param name="reflectionGerador">Relatorio Refletor de Campos Adicionais</param>
        private void AdicionaLinhas(AbreEmpresaResult empresa, Escala escala, ReflectionGeradorRelatorios reflectionGerador)
        {
            horarioBiz = new HorarioBiz(empresa);

            // The header shows the same inclusive period that the row loop below walks.
            reflectionGerador.SetCabecalhoPeriodo(simulacaoEscalaFiltro.InicioPeriodo, simulacaoEscalaFiltro.TerminoPeriodo, FormatoColunaRel.Data);
            reflectionGerador.SetCabecalhoAdicional(string.Format("Escala: {0} - {1}", escala.CodEscala.ToString(), escala.Descricao));

            Escala.TurmaEscala[] turmasEscala = escala.GetTurmasEscala();
            int index;

            // Inclusive on both ends: a period from the 1st to the 3rd yields three rows. If
            // InicioPeriodo is after TerminoPeriodo no rows are added. Any time of day on
            // InicioPeriodo is carried into every row.
            for (DateTime dia = simulacaoEscalaFiltro.InicioPeriodo; dia <= simulacaoEscalaFiltro.TerminoPeriodo; dia = dia.AddDays(1))
            {
                ItemSimulacaoEscala item = new ItemSimulacaoEscala();
                item.DataSimulada = dia;
                item.DiaSemana = EnumHelper.GetDescricao(dia.DayOfWeek);
                reflectionGerador.AdicionaLinha(new LinhaRelatorio(item));
            }

            // Index must advance once per team, even when that team has no hours, so it stays
            // aligned with the column order built in AdicionaInformacaoColunas.
            index = 0;                              
            foreach (Escala.TurmaEscala turmaEscala in turmasEscala)
            {
                // Hours are fetched per team over the whole period and appended to that team's
                // column in the order returned, not matched to a specific row date.
                Escala.HorarioEscala[] horariosEscala = escalaBiz.BuscaHorarios(escala, turmaEscala.TipoTurma, simulacaoEscalaFiltro.InicioPeriodo, simulacaoEscalaFiltro.TerminoPeriodo);

                if (horariosEscala != null && horariosEscala.Length > 0)         
                {
                    for (int i2 = 0; i2 < horariosEscala.Length; i2++)
                    {
                        // One lookup per scheduled entry; a null result would throw on the next
                        // line.
                        WK.Radar.Objetos.Horario horario = horarioBiz.Le(horariosEscala[i2].IdHorario);
                        // PJD and CJD hours get a highlight marker prefixed to the cell text; all
                        // other types are written as "code - description".
                        if (horario.TipoHorarioSistema == TipoHorarioSistema.PJD || horario.TipoHorarioSistema == TipoHorarioSistema.CJD)
                        {
                            //Destaca o horario na celula
                            reflectionGerador.AdicionaValorColunaDinamica(index, string.Format("{0}{1} - {2}", (Char)GeradorRelatorios.SINA.B, horario.Codigo, horario.Descricao));                            
                        }
                        else
                        {
                            reflectionGerador.AdicionaValorColunaDinamica(index, string.Format("{0} - {1}", horario.Codigo, horario.Descricao));
                        }
                    }
                }
                index++;
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (escalaBiz != null)
            {
                escalaBiz.Dispose();
            }

            if (horarioBiz != null)
            {
                horarioBiz.Dispose();
            }

            // There is no finalizer to suppress here; the call only follows the usual dispose
            // pattern.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
