/*
 * Indicator data shapes. Dados describes one title with its own list of write-offs, Filtro bounds
 * the period, and Card groups four Indicador results. Each Indicador has a current value, a
 * previous value and an int performance field.
 */
using System.Collections.Generic;

namespace ZALBETIAMineracaoDados.Indicadores
{
    public class DadosBaixa
    {
        public uint DataBaixa;
        public long ValorBaixado;
    }

    public class Dados
    {
        public string Dmc;
        public long ValorTitulo;
        public uint DataVencimento;
        public uint DataVencimentoDiaUtil;
        public uint DataEmissao;
        public uint PonteiroFilial;
        public uint PonteiroCFRT;
        public sbyte StatusRecPag;
        public List<DadosBaixa> ListaBaixas;
    }

    public class Filtro
    {
        public string PeriodoInicial;
        public string PeriodoFinal;
        public uint PeriodoInadimplencia;
    }

    public class Indicador
    {
        public int Desempenho;
        /// <summary>
        /// Results use decimal, while the input records keep raw long amounts.
        /// </summary>
        public decimal Valor;
        public decimal ValorAnterior;
    }

    public class Card
    {
        public Indicador MediaPrazoRecebimentos;
        public Indicador MediaPrazoPagamentos;
        public Indicador MediaAtrasoRecebimentos;
        public Indicador Inadimplencia;
    }
}
