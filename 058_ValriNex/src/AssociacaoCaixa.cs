/*
 * Plain data contract with no behavior: each of its ten properties is marked DataMember, so
 * DataContractSerializer reads and writes all of them.
 */
using System;
using System.Runtime.Serialization;

namespace ValriNex
{
    [DataContract]
    public class AssociacaoCaixa
    {
        [DataMember]
        public String ChaveSeguranca { get; set; }
        [DataMember]
        public uint PonteiroCaixa { get; set; }
        /// <summary>
        /// The date and time are kept as strings, so no format is checked when they are set.
        /// </summary>
        [DataMember]
        public String DataAssociacaoCaixa { get; set; }
        [DataMember]
        public String HoraAssociacaoCaixa { get; set; }
        [DataMember]
        public ushort PonteiroUsuario { get; set; }
        [DataMember]
        public String GuidAssociacaoEstacao { get; set; }
        [DataMember]
        public String NomeEstacao { get; set; }
        [DataMember]
        public String IP { get; set; }

        [DataMember]
        public String NomeUsuarioWindows { get; set; }
        /// <summary>
        /// As a Byte, this count holds only 0 to 255.
        /// </summary>
        [DataMember]
        public Byte QuantidadeGravacoes { get; set; }

    }
}
