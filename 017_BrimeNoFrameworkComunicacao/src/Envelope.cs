/*
 * Builds the byte frame for one application message. GetArrayBytes lays out the header fields and
 * the message from the properties. GetArrayBytesComCheckSum then takes that buffer, optionally
 * overwrites the message bytes, and appends either a 16-bit byte sum or an HMAC-SHA1.
 */
using System;
using System.Security.Cryptography;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// One framed message: start marker of the product, terminal, NSUs, crypto sequence and
    /// big-endian length (EnvelopeConst positions), the message, then the 2-byte checksum or, on
    /// REP Plus, the HMAC-SHA1 keyed with key + IV.
    /// </summary>
    public class Envelope
    {
        /// <summary>
        /// Chooses which start marker GetArrayBytes writes; only the six-argument constructor sets
        /// it, so the parameterless one leaves 0.
        /// </summary>
        private byte _produto;

        public byte[] ChaveAES { get; set; }
        public byte[] IV { get; set; }
        public MsgTcpAplicacao MsgAplicacao { get; set; }
        /// <summary>
        /// Kept low byte first (index 0), unlike Term, which is high byte first; GetArrayBytes
        /// swaps it back when writing.
        /// </summary>
        public byte[] SeqCripto { get; set; } = new byte[2];
        public byte NsuSw { get; set; }
        public byte NsuTerminal { get; set; }
        public byte NsuRx { get; set; }
        public byte[] Term { get; set; } = new byte[2];
        public byte Grp { get; set; }
        public byte Cmd { get; set; }
        public byte[] MsgAplicacaoEmBytes { get; set; }
        public EnumEstadoEnvelope ResultadoEstadoEnvelope { get; set; }

        public Envelope() { }

        /// <summary>
        /// The ctrlMsgSts argument ends up in NsuTerminal. Example: numTerminal 0x0102 gives Term
        /// {0x01, 0x02}, and seqCripto 0x0304 gives SeqCripto {0x04, 0x03}.
        /// </summary>
        public Envelope(byte nsuSw, byte ctrlMsgSts, byte nsuRx, ushort numTerminal, ushort seqCripto, byte produto)
        {
            NsuSw = nsuSw;
            NsuTerminal = ctrlMsgSts;
            NsuRx = nsuRx;
            Term = new byte[] { (byte)(numTerminal >> 8), (byte)numTerminal };
            SeqCripto = new byte[] { (byte)seqCripto, (byte)(seqCripto >> 8) };
            _produto = produto;
        }

        /// <summary>Header and message, without checksum.</summary>
        public byte[] GetArrayBytes(bool repPlus)
        {
            // MsgAplicacao must be set, and its Dados must hold at least TamanhoMsg bytes, or the
            // copy below throws.
            ushort tamanho = MsgAplicacao.TamanhoMsg;
            byte[] buffer = new byte[EnvelopeConst.PROT_BUFFER_POS_MSG + tamanho];
            if (_produto == Produto.T1000)
            {
                buffer[0] = EnvelopeConst.ENVELOP_T1000_START_1;
                buffer[1] = EnvelopeConst.ENVELOP_T1000_START_2;
                buffer[2] = EnvelopeConst.ENVELOP_T1000_START_3;
                buffer[3] = EnvelopeConst.ENVELOP_T1000_START_4;
            }
            else
            {
                buffer[0] = EnvelopeConst.ENVELOP_START_1;
                buffer[1] = EnvelopeConst.ENVELOP_START_2;
                buffer[2] = EnvelopeConst.ENVELOP_START_3;
                buffer[3] = EnvelopeConst.ENVELOP_START_4;
            }
            buffer[EnvelopeConst.PROT_BUFFER_POS_TERM_MSB] = Term[0];
            buffer[EnvelopeConst.PROT_BUFFER_POS_TERM_LSB] = Term[1];
            buffer[EnvelopeConst.PROT_BUFFER_POS_NSU_SW] = NsuSw;
            buffer[EnvelopeConst.PROT_BUFFER_POS_NSU_TX] = NsuTerminal;
            buffer[EnvelopeConst.PROT_BUFFER_POS_NSU_RX] = NsuRx;
            // Writing SeqCripto[1] first puts the sequence on the wire high byte first, so 0x0304
            // goes out as 0x03 then 0x04.
            buffer[EnvelopeConst.PROT_BUFFER_POS_CRIPTO_MSB] = SeqCripto[1];
            buffer[EnvelopeConst.PROT_BUFFER_POS_CRIPTO_LSB] = SeqCripto[0];
            // The length is big-endian: a 300-byte message is written as 0x01, 0x2C.
            buffer[EnvelopeConst.PROT_BUFFER_POS_TAM_MSB] = (byte)(tamanho >> 8);
            buffer[EnvelopeConst.PROT_BUFFER_POS_TAM_LSB] = (byte)tamanho;
            Array.Copy(MsgAplicacao.Dados, 0, buffer, EnvelopeConst.PROT_BUFFER_POS_MSG, tamanho);
            return buffer;
        }

        /// <summary>The buffer (header and message, the message replaced by msg when given) followed by its checksum.</summary>
        public byte[] GetArrayBytesComCheckSum(byte[] buffer, byte[] msg, bool repPlus)
        {
            // Works on a clone, so the caller's buffer keeps its original message when msg
            // replaces it.
            byte[] corpo = (byte[])buffer.Clone();
            if (msg != null)
            {
                // msg overwrites the message from PROT_BUFFER_POS_MSG and must fit inside the
                // buffer, or Array.Copy throws.
                Array.Copy(msg, 0, corpo, EnvelopeConst.PROT_BUFFER_POS_MSG, msg.Length);
            }

            byte[] verificacao;
            if (repPlus)
            {
                // The 32-byte key is the first 16 bytes of ChaveAES followed by the first 16 of
                // IV; both must be at least 16 bytes long. The 20-byte hash covers header and
                // message.
                byte[] chaveIV = new byte[32];
                Array.Copy(ChaveAES, 0, chaveIV, 0, 16);
                Array.Copy(IV, 0, chaveIV, 16, 16);
                verificacao = new HMACSHA1(chaveIV, true).ComputeHash(corpo);
            }
            else
            {
                // Adds every header and message byte into an int and keeps the low 16 bits, high
                // byte first. A sum of 70000 (0x11170) yields 0x11, 0x70.
                int soma = 0;
                foreach (byte b in corpo)
                {
                    soma += b;
                }
                verificacao = new byte[] { (byte)(soma >> 8), (byte)soma };
            }

            // The result is the body plus 2 bytes in the sum case, or plus 20 for the HMAC.
            byte[] envelope = new byte[corpo.Length + verificacao.Length];
            Array.Copy(corpo, envelope, corpo.Length);
            Array.Copy(verificacao, 0, envelope, corpo.Length, verificacao.Length);
            return envelope;
        }
    }
}
