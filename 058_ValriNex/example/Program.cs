// Example start of part 058: fills an AssociacaoCaixa, writes it with DataContractSerializer, reads
// it back and prints both.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace ValriNex
{
    static class Program
    {
        static void Main()
        {
            // The clock is read once, so the date and time fields belong to the same instant.
            DateTime agora = DateTime.Now;
            // In these custom formats "/" and ":" are replaced by the current culture's
            // separators, so the text depends on the machine's culture.
            var associacao = new AssociacaoCaixa
            {
                ChaveSeguranca = Guid.NewGuid().ToString(),
                PonteiroCaixa = 1,
                DataAssociacaoCaixa = agora.ToString("dd/MM/yyyy"),
                HoraAssociacaoCaixa = agora.ToString("HH:mm:ss"),
                PonteiroUsuario = 1,
                GuidAssociacaoEstacao = Guid.NewGuid().ToString(),
                NomeEstacao = Environment.MachineName,
                IP = "127.0.0.1",
                NomeUsuarioWindows = Environment.UserName,
                QuantidadeGravacoes = 1
            };

            var serializer = new DataContractSerializer(typeof(AssociacaoCaixa));
            var xml = new StringBuilder();
            // Disposing the writer at the end of the using flushes the XML into the StringBuilder
            // before it is printed.
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
                serializer.WriteObject(writer, associacao);
            Console.WriteLine(xml);

            AssociacaoCaixa lida;
            // The object is read back from the same text that was printed, so the second listing
            // shows what survived the round trip.
            using (XmlReader reader = XmlReader.Create(new StringReader(xml.ToString())))
                lida = (AssociacaoCaixa) serializer.ReadObject(reader);
            Console.WriteLine();
            foreach (var propriedade in typeof(AssociacaoCaixa).GetProperties())
                Console.WriteLine("{0} = {1}", propriedade.Name, propriedade.GetValue(lida));
        }
    }
}
