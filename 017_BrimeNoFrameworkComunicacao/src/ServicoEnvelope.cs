using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Scrambling of the message bytes and the communication log (the file named by the
    /// LogComunicacao setting; no log when it is not set).
    /// </summary>
    public static class ServicoEnvelope
    {
        public static byte Produto { get; set; }

        /// <summary>
        /// XORs the bytes with a stream seeded by the crypto sequence (none when it is zero); the
        /// same call on send and receive gives the bytes back.
        /// </summary>
        public static byte[] embaralha_buffer(byte[] buffer, byte[] seqCripto)
        {
            int semente = (seqCripto[1] << 8) | seqCripto[0];
            byte[] saida = (byte[])buffer.Clone();
            if (semente == 0)
            {
                return saida;
            }
            for (int i = 0; i < saida.Length; i++)
            {
                semente = (semente * 1103515245 + 12345) & 0x7FFFFFFF;
                saida[i] ^= (byte)(semente >> 16);
            }
            return saida;
        }

        public static void GravarLog(string texto)
        {
            string arquivo = ConfigurationManager.AppSettings["LogComunicacao"];
            if (string.IsNullOrEmpty(arquivo))
            {
                return;
            }
            lock (typeof(ServicoEnvelope))
            {
                File.AppendAllText(arquivo, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + " " + texto + Environment.NewLine);
            }
        }

        public static void GravarBuff(string texto, byte[] buffer, int tamanho)
        {
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < tamanho; i++)
            {
                hex.Append(i % 16 == 0 ? Environment.NewLine + "    " : " ").Append(buffer[i].ToString("X2"));
            }
            GravarLog(texto + hex);
        }
    }
}
