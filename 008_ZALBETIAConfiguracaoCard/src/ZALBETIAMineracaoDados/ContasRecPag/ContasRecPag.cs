/*
 * Data shapes for receivable and payable titles. Dados keeps separate receivable and payable lists
 * of DadosTitulo, and each title carries its own list of DadosBaixa write-offs. Dates are uint and
 * amounts are long, the same shapes the native converters write.
 */
using System.Collections.Generic;

namespace ZALBETIAMineracaoDados.ContasRecPag
{
    public class DadosBaixa
    {
        public uint DataLancamentoBaixa;
        public uint DataDisponibilidade;
        public sbyte BaixaAgendada;
    }

    public class DadosTitulo
    {
        public string NomeSacadoCedente;
        public ulong Dmc;
        public long Valor;
        public long ValorBaixado;
        public uint DataEmissao;
        public uint DataVencimento;
        public uint DataVencimentoOriginal;
        public uint DataEntradaSaida;
        public uint PonteiroEmpresaCFRT;
        public uint PonteiroFilial;
        /// <summary>
        /// These sbyte flags hold raw native bytes, not bool.
        /// </summary>
        public sbyte PagoEmAtraso;
        public sbyte Previsao;
        public sbyte Baixado;
        public List<DadosBaixa> ListaBaixas;
    }

    public class Dados
    {
        public List<DadosTitulo> ListaReceber;
        public List<DadosTitulo> ListaPagar;
    }
}
