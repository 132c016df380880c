/*
 * Base of the deadline processors. It keeps the company and its notice settings from construction,
 * and it turns the public IProcessadorVencimentos calls into the two abstract methods a subclass
 * fills in. Its look-ups read descriptions from the company's repository for the texts shown in
 * rows.
 */
namespace WK.Radar.Objetos.Avisos.Processadores
{
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>Base of the processors: the company, its settings, and the names the rows show.</summary>
    public abstract class Processador : IProcessadorVencimentos
    {
        protected readonly AbreEmpresaResult empresa;
        protected readonly IEnumerable<ComunicacaoVencimento> comunicadoVencimentos;

        protected Processador(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
        {
            this.empresa = empresa;
            this.comunicadoVencimentos = comunicadoVencimentos;
        }

        /// <summary>
        /// Callers ask this first and run Processar only when it is true.
        /// </summary>
        public bool ProcessamentoAtivado() => InternalProcessamentoAtivado();

        public IEnumerable<OcorrenciaVencimento> Processar(IEnumerable<Funcionario> funcionarios) => InternalProcessar(funcionarios);

        protected abstract bool InternalProcessamentoAtivado();

        protected abstract IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios);

        /// <summary>
        /// A missing record or description gives an empty string, so a row shows a blank cell
        /// instead of failing.
        /// </summary>
        protected string LeDepartamento(ushort id) => Repositorio.Le<Departamento>(empresa.Id, id)?.Descricao ?? string.Empty;

        protected string LeCargo(ushort id) => Repositorio.Le<Cargo>(empresa.Id, id)?.Descricao ?? string.Empty;

        protected string LeMotivoRescisao(int codigo) => Repositorio.Le<WK.Radar.Folha.Objetos.MotivoRescisao>(empresa.Id, codigo)?.Descricao ?? string.Empty;

        protected string LeEstabilidade(int codigo) => Repositorio.Le<WK.Radar.Folha.Objetos.Estabilidade>(empresa.Id, codigo)?.Descricao ?? string.Empty;
    }
}
