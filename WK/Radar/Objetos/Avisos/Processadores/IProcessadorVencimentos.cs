namespace WK.Radar.Objetos.Avisos.Processadores
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    public interface IProcessadorVencimentos
    {
        /// <summary>Whether some setting asks for what this processor finds.</summary>
        bool ProcessamentoAtivado();

        IEnumerable<OcorrenciaVencimento> Processar(IEnumerable<Funcionario> funcionarios);
    }
}
