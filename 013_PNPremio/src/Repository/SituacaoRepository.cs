/*
 * Persists the situations chosen for the prize in the current Windows user's registry and loads
 * them back. Save stores only the ids joined by '|', and Read parses that text and rebuilds each
 * situation through the injected SituacaoBiz.
 */
namespace PNPremio.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Win32;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    internal class SituacaoRepository
    {
        private const string regFolder = @"Software\WK Sistemas\PremioAssiduidade";
        private readonly SituacaoBiz situacaoBiz;

        public SituacaoRepository(SituacaoBiz situacaoBiz)
        {
            this.situacaoBiz = situacaoBiz;
        }

        public void Save(IEnumerable<Situacao> situacoes)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regFolder))
            {
                if (key != null)
                {
                    // Situations with ids 3 and 7 are stored as the text 3|7.
                    key.SetValue("Situacoes Premio", ConverteParaString(situacoes));
                }
            }
        }

        private static string ConverteParaString(IEnumerable<Situacao> situacoes)
        {
            return string.Join("|", situacoes.Select(situacao => situacao.Id));
        }

        public IEnumerable<Situacao> Read()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regFolder))
            {
                if (key == null)
                {
                    // No key means nothing was ever saved, so an empty set is returned.
                    return new Situacao[0];
                }

                var inputSituacoes = (string)key.GetValue("Situacoes Premio");
                return this.Parse(inputSituacoes);
            }
        }

        private IEnumerable<Situacao> Parse(string inputSituacoes)
        {
            ICollection<Situacao> situacoes = new List<Situacao>();
            foreach (var inputId in inputSituacoes.Split('|'))
            {
                // Blank pieces are skipped, so an empty stored value yields no situations.
                if (!string.IsNullOrWhiteSpace(inputId))
                {
                    // ushort.Parse throws on any piece that isn't a whole number from 0 to 65535.
                    var situacao = this.situacaoBiz.Le(ushort.Parse(inputId));
                    situacoes.Add(situacao);
                }
            }

            return situacoes;
        }
    }
}
