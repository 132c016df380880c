/*
 * Cash-flow data shapes. Dados groups the open-balance, receivable/payable and treasury records
 * that Module1's converters fill from native records. Filtro holds the query options, and Card
 * holds the computed result.
 */
using System.Collections.Generic;

namespace ZALBETIAMineracaoDados.FluxoCaixa
{
    public class DadosSaldoAberto
    {
        public uint PonteiroFilial;
        /// <summary>
        /// Each currency field holds the raw OLE currency integer, which is the amount times
        /// 10,000. For example, 250.75 is stored as 2507500.
        /// </summary>
        public long ValorReceberPrevisao;
        public long ValorReceberEfetivo;
        public long ValorPagarPrevisao;
        public long ValorPagarEfetivo;
    }

    public class DadosRecPag
    {
        public long Valor;
        public long ValorBaixado;
        public uint DataEmissao;
        public uint DataVencimento;
        public uint PonteiroEmpresaCFRT;
        public uint PonteiroFilial;
        public uint PonteiroTipoCobranca;
        public uint PonteiroBloqueto;
        public uint PonteiroContaBancaria;
        public sbyte StatusRecPag;
        public sbyte TemBaixa;
        public sbyte TipoVencimentoData;
        public sbyte Previsao;
    }

    public class DadosTesouraria
    {
        public long Valor;
        /// <summary>
        /// The lower-case d is part of the name the treasury converter writes to, so renaming this
        /// field means changing that converter too.
        /// </summary>
        public uint Datadisponibilidade;
        public uint PonteiroFilial;
        public uint PonteiroFilialSaida;
        public uint PonteiroContaEntrada;
        public uint PonteiroContaSaida;
        public uint PonteiroTransacao;
        public uint PonteiroEmpresaCFRT;
        public sbyte Previsao;
    }

    public class Dados
    {
        public List<DadosSaldoAberto> ListaSaldoAberto;
        public List<DadosRecPag> ListaRecPag;
        public List<DadosTesouraria> ListaTesouraria;
    }

    public class Filtro
    {
        /// <summary>
        /// Period bounds are strings here, unlike the uint dates in the record classes.
        /// </summary>
        public string PeriodoInicial;
        public string PeriodoFinal;
        public bool ContasAPagar;
        public bool ContasAReceber;
        public bool Tesouraria;
        public bool IncluirCREEmAberto;
        public bool IncluirCPAEmAberto;
        public bool ConsiderarContas;
        /// <summary>
        /// Contas lists uint account values, and ConsiderarContas is a separate flag beside it.
        /// </summary>
        public List<uint> Contas;
        public uint Periodicidade;
        public uint Situacao;
        public uint Natureza;
    }

    public class Card
    {
        /// <summary>
        /// Every Card field, totals included, is a string rather than a number.
        /// </summary>
        public string DataInicial;
        public string DataFinal;
        public string Saldo;
        public string SaldoInicial;
        public string SaldoFinal;
        public string TotalPagar;
        public string TotalReceber;
    }
}
