namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Remoting;

    /// <summary>Writes a posting's entries into the files the outside accounting systems read.</summary>
    public class ExportacaoContabilizacaoBiz : RadarBiz
    {
        public ExportacaoContabilizacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>SIARE: date;debit;credit;value;history, one entry a line.</summary>
        public bool ExportaContabilizacaoSIARE(Contabilizacao contabilizacao, string arquivo, RemoteEventHandler handler)
        {
            handler?.Progresso("Exportando contabilização para o SIARE...");
            return Escreve(contabilizacao, arquivo, (d, l) => $"{d:dd/MM/yyyy};{l.ContaDebito};{l.ContaCredito};{l.Valor:0.00};{l.Historico}");
        }

        /// <summary>Krypton: fields separated by "|", the value in cents.</summary>
        public bool ExportaContabilizacaoKrypton(Contabilizacao contabilizacao, string arquivo)
        {
            return Escreve(contabilizacao, arquivo, (d, l) => $"{d:ddMMyyyy}|{l.ContaDebito}|{l.ContaCredito}|{(long) (l.Valor * 100)}|{l.Historico}");
        }

        /// <summary>Alserv: fixed columns (date 8, accounts 20, value 15 in cents, history 50).</summary>
        public bool ExportaContabilizacaoAlserv(Contabilizacao contabilizacao, string arquivo)
        {
            return Escreve(contabilizacao, arquivo, (d, l) => $"{d:ddMMyyyy}{(l.ContaDebito ?? "").PadRight(20)}{(l.ContaCredito ?? "").PadRight(20)}{((long) (l.Valor * 100)).ToString().PadLeft(15, '0')}{(l.Historico ?? "").PadRight(50)}");
        }

        /// <summary>Simpro: comma-separated, the date as ISO.</summary>
        public bool ExportaContabilizacaoSimpro(Contabilizacao contabilizacao, string arquivo)
        {
            return Escreve(contabilizacao, arquivo, (d, l) => $"{d:yyyy-MM-dd},{l.ContaDebito},{l.ContaCredito},{l.Valor.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)},\"{l.Historico}\"");
        }

        /// <summary>The posting's entries (each branch's, per branch) with their dates; false where there are none.</summary>
        private static bool Escreve(Contabilizacao contabilizacao, string arquivo, Func<DateTime, LancamentoContabil, string> linha)
        {
            var partes = contabilizacao.Individualizada ? contabilizacao.Contabilizacoes : new List<Contabilizacao> { contabilizacao };
            var linhas = partes.SelectMany(p => p.Lancamentos.Select(l => linha(p.Data, l))).ToList();
            if (linhas.Count == 0)
                return false;
            File.WriteAllLines(arquivo, linhas);
            return true;
        }
    }
}
