/*
 * Defines the fixed header of a message envelope. There are two four-byte start markers, one for
 * the REP and other-product frame and one for the REP Plus frame. The file also gives the byte
 * offset of every header field. The header fills positions 0 to 12, so the message body starts at
 * offset 13.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct EnvelopeConst
    {
        // ENVELOPE - REP E REP-OUTRO PRODUTO
        public const byte ENVELOP_T1000_START_1 = 0x37; // 55d
        public const byte ENVELOP_T1000_START_2 = 0x59; // 89d
        public const byte ENVELOP_T1000_START_3 = 0x90; // 144d
        public const byte ENVELOP_T1000_START_4 = 0xE9; // 233d

        // ENVELOP - REP PLUS -  C#
        public const byte ENVELOP_START_1 = 0x90; // 144d
        public const byte ENVELOP_START_2 = 0xA9; // 169d
        public const byte ENVELOP_START_3 = 0xC4; // 196d
        public const byte ENVELOP_START_4 = 0xE1; // 225d

        // Posições do ENVELOP
        public const byte PROT_BUFFER_POS_START_B1 = 0;
        public const byte PROT_BUFFER_POS_START_B2 = 1;
        public const byte PROT_BUFFER_POS_START_B3 = 2;
        public const byte PROT_BUFFER_POS_START_B4 = 3;
        /// <summary>
        /// Two-byte fields keep their MSB at the lower offset, so a length of 0x0208 is stored as
        /// 0x02 at offset 11 and 0x08 at offset 12.
        /// </summary>
        public const byte PROT_BUFFER_POS_TERM_MSB = 4;
        public const byte PROT_BUFFER_POS_TERM_LSB = 5;
        public const byte PROT_BUFFER_POS_NSU_SW = 6;
        public const byte PROT_BUFFER_POS_NSU_TX = 7;
        public const byte PROT_BUFFER_POS_NSU_RX = 8;
        public const byte PROT_BUFFER_POS_CRIPTO_MSB = 9;
        public const byte PROT_BUFFER_POS_CRIPTO_LSB = 10;
        public const byte PROT_BUFFER_POS_TAM_MSB = 11;
        public const byte PROT_BUFFER_POS_TAM_LSB = 12;
        public const byte PROT_BUFFER_POS_MSG = 13;
    }
}
