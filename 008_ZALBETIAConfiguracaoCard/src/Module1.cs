internal partial class Module1
{
    /// <summary>
    /// Copies one native write-off record into the DadosBaixa object the caller passes in. That
    /// object is filled in place and never replaced, so dadosNet must not be null.
    /// </summary>
    internal static unsafe void Converter(CWKDadosCR_MineracaoIndicadoresBaixa* dados, ref ZALBETIAMineracaoDados.Indicadores.DadosBaixa dadosNet)
    {
        dadosNet.DataBaixa = ConverterData(ObterDataBaixa(dados));
        // tagCY is the OLE Automation currency type, an 8-byte integer scaled by 10,000. Reading
        // it as long keeps that scaled integer, so a write-off of 12.34 is stored as 123400.
        tagCY* valorBaixado = ObterValorBaixado(dados);
        dadosNet.ValorBaixado = *(long*)valorBaixado;
        return;
    }

    /// <summary>
    /// Fills the native record from the managed one. LimparDados runs first, so a null
    /// dadosBaixaNet leaves the record cleared rather than holding stale values.
    /// </summary>
    internal static unsafe void Converter(ZALBETIAMineracaoDados.Indicadores.DadosBaixa dadosBaixaNet, CWKDadosCR_MineracaoIndicadoresBaixa* dadosBaixa)
    {
        LimparDados((TWKBaseParaDados*)dadosBaixa);
        // The scaled long goes back into the currency slot unchanged, which is the inverse of the
        // read in the first overload, so the amount survives a round trip.
        if (dadosBaixaNet != null)
        {
            *(long*)ValorBaixadoEditavel(dadosBaixa) = dadosBaixaNet.ValorBaixado;
            AtribuirData(DataBaixaEditavel(dadosBaixa), dadosBaixaNet.DataBaixa);
        }
        return;
    }

    /// <summary>
    /// Copies the branch pointer and four currency totals, each as its raw scaled long. A total of
    /// 5.00 becomes 50000.
    /// </summary>
    internal static unsafe void Converter(CWKDadosCR_MineracaoFluxoCaixaSaldoAberto* dados, ref ZALBETIAMineracaoDados.FluxoCaixa.DadosSaldoAberto dadosNet)
    {
        dadosNet.PonteiroFilial = ObterPonteiroFilial(dados);
        tagCY* receberEfetivo = ObterValorReceberEfetivo(dados);
        dadosNet.ValorReceberEfetivo = *(long*)receberEfetivo;
        tagCY* receberPrevisao = ObterValorReceberPrevisao(dados);
        dadosNet.ValorReceberPrevisao = *(long*)receberPrevisao;
        tagCY* pagarEfetivo = ObterValorPagarEfetivo(dados);
        dadosNet.ValorPagarEfetivo = *(long*)pagarEfetivo;
        tagCY* pagarPrevisao = ObterValorPagarPrevisao(dados);
        dadosNet.ValorPagarPrevisao = *(long*)pagarPrevisao;
        return;
    }

    /// <summary>
    /// BaixaAgendada is copied as the raw native byte and is not turned into a bool, unlike the
    /// flags in the card converters below.
    /// </summary>
    internal static unsafe void Converter(CWKDadosCR_MineracaoContasRecPagBaixa* dados, ref ZALBETIAMineracaoDados.ContasRecPag.DadosBaixa dadosNet)
    {
        dadosNet.DataLancamentoBaixa = ConverterData(ObterDataLancamentoBaixa(dados));
        dadosNet.DataDisponibilidade = ConverterData(ObterDataDisponibilidade(dados));
        sbyte* baixaAgendada = ObterBaixaAgendada(dados);
        dadosNet.BaixaAgendada = *baixaAgendada;
        return;
    }

    /// <summary>
    /// Amounts keep their raw scaled longs, and both dates pass through ConverterData. Pointer and
    /// flag fields are copied exactly as their getters return them.
    /// </summary>
    internal static unsafe void Converter(CWKDadosCR_MineracaoFluxoCaixaRecPag* dados, ref ZALBETIAMineracaoDados.FluxoCaixa.DadosRecPag dadosNet)
    {
        tagCY* valor = ObterValor(dados);
        dadosNet.Valor = *(long*)valor;
        tagCY* valorBaixado = ObterValorBaixado(dados);
        dadosNet.ValorBaixado = *(long*)valorBaixado;
        dadosNet.DataEmissao = ConverterData(ObterDataEmissao(dados));
        dadosNet.DataVencimento = ConverterData(ObterDataVencimento(dados));
        dadosNet.PonteiroEmpresaCFRT = ObterPonteiroEmpresaCFRT(dados);
        dadosNet.PonteiroFilial = ObterPonteiroFilial(dados);
        dadosNet.PonteiroTipoCobranca = ObterPonteiroTipoCobranca(dados);
        dadosNet.PonteiroBloqueto = ObterPonteiroBloqueto(dados);
        dadosNet.PonteiroContaBancaria = ObterPonteiroContaBancaria(dados);
        dadosNet.StatusRecPag = ObterStatusRecPag(dados);
        dadosNet.TemBaixa = ObterTemBaixa(dados);
        dadosNet.TipoVencimentoData = ObterTipoVencimentoData(dados);
        dadosNet.Previsao = ObterPrevisao(dados);
        return;
    }

    internal static unsafe void Converter(CWKDadosCR_MineracaoFluxoCaixaTesouraria* dados, ref ZALBETIAMineracaoDados.FluxoCaixa.DadosTesouraria dadosNet)
    {
        tagCY* valor = ObterValor(dados);
        dadosNet.Valor = *(long*)valor;
        dadosNet.Datadisponibilidade = ConverterData(ObterDataDisponibilidade(dados));
        dadosNet.PonteiroFilial = ObterPonteiroFilial(dados);
        dadosNet.PonteiroFilialSaida = ObterPonteiroFilialSaida(dados);
        dadosNet.PonteiroContaEntrada = ObterPonteiroContaEntrada(dados);
        dadosNet.PonteiroContaSaida = ObterPonteiroContaSaida(dados);
        dadosNet.PonteiroTransacao = ObterPonteiroTransacao(dados);
        dadosNet.PonteiroEmpresaCFRT = ObterPonteiroEmpresaCFRT(dados);
        dadosNet.Previsao = ObterPrevisao(dados);
        return;
    }

    /// <summary>
    /// ConverterBase first fills the shared card fields through a variable typed as the
    /// DadosCardContas base. Then the name and the two settlement flags for receivables are set.
    /// </summary>
    internal static unsafe void Converter(CWKDadosCR_CardContasRecPagDetalhe* dados, ref ZALBETIAMineracaoDados.ContasRecPag.CardReceberDetalhes dadosNet)
    {
        ZALBETIAMineracaoDados.ContasRecPag.DadosCardContas dadosBase = dadosNet;
        ConverterBase(dados, ref dadosBase);
        ATL.CString* nome = ObterNome(dados);
        // The ATL string's buffer and length, widened to ulong, are passed to ParaStringGerenciada
        // to build the managed string.
        string data = ParaStringGerenciada(ObterBuffer((ATL.CSimpleString*)nome), (ulong)ObterTamanho((ATL.CSimpleString*)nome));
        dadosNet.Sacado = data;
        // Any nonzero native byte, not only 1, reads as true.
        dadosNet.Recebido = *ObterQuitado(dados) != 0;
        dadosNet.RecebidoNoPrazo = *ObterQuitadoNoPrazo(dados) != 0;
        return;
    }

    /// <summary>
    /// Same steps over the same native type, but the name goes to Cedente and the flags go to Pago
    /// and PagoNoPrazo.
    /// </summary>
    internal static unsafe void Converter(CWKDadosCR_CardContasRecPagDetalhe* dados, ref ZALBETIAMineracaoDados.ContasRecPag.CardPagarDetalhes dadosNet)
    {
        ZALBETIAMineracaoDados.ContasRecPag.DadosCardContas dadosBase = dadosNet;
        ConverterBase(dados, ref dadosBase);
        ATL.CString* nome = ObterNome(dados);
        string data = ParaStringGerenciada(ObterBuffer((ATL.CSimpleString*)nome), (ulong)ObterTamanho((ATL.CSimpleString*)nome));
        dadosNet.Cedente = data;
        dadosNet.Pago = *ObterQuitado(dados) != 0;
        dadosNet.PagoNoPrazo = *ObterQuitadoNoPrazo(dados) != 0;
        return;
    }
}
