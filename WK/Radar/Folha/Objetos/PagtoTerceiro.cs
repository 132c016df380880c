namespace WK.Radar.Folha.Objetos
{
    using System;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>
    /// A payment made to a third party: branch, document, dates, gross value and the INSS, IRRF and
    /// ISS withheld (each kind of third party has its own subclass, stored as its own record type).
    /// </summary>
    public class PagtoTerceiro : IComparable
    {
        public uint Id { get; set; }

        /// <summary>Year of issue and number in that year ("####-######").</summary>
        public ulong Codigo { get; set; }

        public ushort IdTerceiro { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdCentroCusto { get; set; }

        public ushort IdDocumento { get; set; }

        public ushort IdDepartamento { get; set; }

        public int IdTipoServico { get; set; }

        public ulong NumeroRPA { get; set; }

        public DateTime DataEmissao { get; set; }

        public DateTime DataPagamento { get; set; }

        public decimal ValorBruto { get; set; }

        public ValorSugerido INSSBase { get; set; } = new ValorSugerido();

        public ValorSugerido INSSValor { get; set; } = new ValorSugerido();

        public ValorSugerido IRRFBase { get; set; } = new ValorSugerido();

        public ValorSugerido IRRFValor { get; set; } = new ValorSugerido();

        public decimal ISSValor { get; set; }

        [JsonIgnore]
        public decimal ValorLiquido => ValorBruto - INSSValor.Vlr - IRRFValor.Vlr - ISSValor;

        public TipoPagtoTerceiro TipoPagto { get; set; }

        public TipoIndicativoeSocialPagtoTerceiros IndicativoPagto { get; set; }

        public TipoTributacaoPgtoTerceiro TipoTributacao { get; set; }

        /// <summary>A new payment with the values of the one given (id and code cleared, suggestions open again).</summary>
        public static PagtoTerceiro CopiaPagamento(PagtoTerceiro pagamento)
        {
            var copia = (PagtoTerceiro) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(pagamento), pagamento.GetType());
            copia.Id = 0;
            copia.Codigo = 0;
            foreach (var valor in new[] { copia.INSSBase, copia.INSSValor, copia.IRRFBase, copia.IRRFValor })
                valor.Alterado = false;
            return copia;
        }

        /// <summary>Whether the other is another payment of the same kind, to the same third party, with the same document, number, dates and value.</summary>
        public bool ConsisteIgual(PagtoTerceiro outro)
        {
            return outro.Id != Id && outro.GetType() == GetType() && outro.IdTerceiro == IdTerceiro && outro.IdFilial == IdFilial
                && outro.IdDocumento == IdDocumento && outro.NumeroRPA == NumeroRPA && outro.DataEmissao == DataEmissao
                && outro.DataPagamento == DataPagamento && outro.ValorBruto == ValorBruto;
        }

        /// <summary>The registration the contractor must have for an eSocial indicator (Nenhum: any).</summary>
        public static TipoInscricao GetTipoInscricaoIndicativo(TipoIndicativoeSocialPagtoTerceiros? tipo)
        {
            switch (tipo)
            {
                case TipoIndicativoeSocialPagtoTerceiros.IndustriaProdRural:
                case TipoIndicativoeSocialPagtoTerceiros.ConstrucaoCivilProdRural:
                case TipoIndicativoeSocialPagtoTerceiros.ServicosProdRural:
                    return TipoInscricao.CPF;
                default:
                    return TipoInscricao.Nenhum;
            }
        }

        public int CompareTo(object obj)
        {
            var outro = (PagtoTerceiro) obj;
            int data = DataEmissao.CompareTo(outro.DataEmissao);
            return data != 0 ? data : Codigo.CompareTo(outro.Codigo);
        }
    }
}
