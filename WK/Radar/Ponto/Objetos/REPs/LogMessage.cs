namespace WK.Radar.Ponto.Objetos.REPs
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The texts of the codes of a time clock's event log.</summary>
    public static class LogMessage
    {
        private static readonly Dictionary<char, string> Mensagens = new Dictionary<char, string>
        {
            { 'a', "Coleta de marcações" },
            { 'b', "Dados do empregador gravados" },
            { 'c', "Data e hora ajustadas" },
            { 'd', "Falha de comunicação" },
            { 'e', "Empregados gravados" },
            { 'f', "Cartões e biometrias gravados" },
            { 'g', "Memória de marcações cheia" },
        };

        public static string GetLogMessage(char identificador)
        {
            string mensagem;
            return Mensagens.TryGetValue(identificador, out mensagem) ? mensagem : string.Empty;
        }

        /// <summary>The code of the text, ' ' where the text has none.</summary>
        public static char GetIdentificador(string mensagem) => Mensagens.Where(m => m.Value == mensagem).Select(m => m.Key).DefaultIfEmpty(' ').First();
    }
}
