namespace WK.Radar.Relatorio
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Fills a report from objects: fixed columns read a property of each row's object; dynamic
    /// columns, addressed by the order they were added in, get their values a row at a time.
    /// </summary>
    public class ReflectionGeradorRelatorios
    {
        private readonly GeradorRelatorios gerador;
        private readonly List<KeyValuePair<int, InformacaoColunaRelatorio>> colunas = new List<KeyValuePair<int, InformacaoColunaRelatorio>>();
        private readonly List<int> dinamicas = new List<int>();
        private readonly List<int> proximaLinha = new List<int>();
        private int quantidadeColunas;

        public ReflectionGeradorRelatorios(GeradorRelatorios gerador)
        {
            this.gerador = gerador;
        }

        public void AdicionaColuna(ulong id, InformacaoColunaRelatorio informacao)
        {
            colunas.Add(new KeyValuePair<int, InformacaoColunaRelatorio>(gerador.AdicionaColuna(informacao.Titulo), informacao));
            quantidadeColunas++;
        }

        public void AdicionaColunaDinamica(string titulo, int largura, byte tipo)
        {
            dinamicas.Add(gerador.AdicionaColuna(titulo));
            proximaLinha.Add(0);
            quantidadeColunas++;
        }

        public void AdicionaLinha(LinhaRelatorio linha)
        {
            var celulas = new string[quantidadeColunas];
            foreach (var coluna in colunas)
                celulas[coluna.Key] = coluna.Value.Valor(linha.Item);
            gerador.AdicionaLinha(celulas);
        }

        /// <summary>Writes the text in the dynamic column's next row; past the last row it is dropped.</summary>
        public void AdicionaValorColunaDinamica(int index, string texto)
        {
            int linha = proximaLinha[index]++;
            if (linha < gerador.QuantidadeLinhas)
                gerador.SetCelula(linha, dinamicas[index], texto);
        }

        public void SetCabecalhoPeriodo(DateTime inicio, DateTime termino, FormatoColunaRel formato)
        {
            gerador.AdicionaCabecalho(string.Format("Período: {0} a {1}", inicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), termino.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)));
        }

        public void SetCabecalhoAdicional(string texto) => gerador.AdicionaCabecalho(texto);
    }
}
