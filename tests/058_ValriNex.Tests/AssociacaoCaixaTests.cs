/*
 * Checks that an AssociacaoCaixa written with DataContractSerializer and read back has the same
 * value in every public property.
 */
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace ValriNex.Tests
{
    public class AssociacaoCaixaTests
    {
        // As the example does: written with DataContractSerializer and read back, every member survives.
        [Fact]
        public void IdaEVoltaPreservaTodosOsMembros()
        {
            // PonteiroCaixa and PonteiroUsuario take their types' maximum values.
            var associacao = new AssociacaoCaixa
            {
                ChaveSeguranca = "chave", PonteiroCaixa = uint.MaxValue, DataAssociacaoCaixa = "31/12/2024",
                HoraAssociacaoCaixa = "23:59:59", PonteiroUsuario = ushort.MaxValue, GuidAssociacaoEstacao = "guid",
                NomeEstacao = "ESTACAO", IP = "127.0.0.1", NomeUsuarioWindows = "usuario", QuantidadeGravacoes = 255
            };
            var serializer = new DataContractSerializer(typeof(AssociacaoCaixa));
            var memoria = new MemoryStream();
            serializer.WriteObject(memoria, associacao);
            // Rewound so that ReadObject starts at the beginning of what was written.
            memoria.Position = 0;

            var lida = (AssociacaoCaixa) serializer.ReadObject(memoria);

            // Every public property is compared through reflection, so each one is covered without
            // being named.
            foreach (var propriedade in typeof(AssociacaoCaixa).GetProperties())
                Assert.Equal(propriedade.GetValue(associacao), propriedade.GetValue(lida));
        }
    }
}
