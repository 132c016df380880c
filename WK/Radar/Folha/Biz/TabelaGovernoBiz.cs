namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Newtonsoft.Json;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The government tables of the open company, kept up to date from those shipped with the framework.</summary>
    public class TabelaGovernoBiz : RadarBiz
    {
        public TabelaGovernoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>Stores in the open company each shipped table that it lacks or holds in an older version.</summary>
        public static void AtualizarTabelaGoverno()
        {
            using (var biz = new TabelaGovernoBiz(RadarInstance.EmpresaAtual))
            {
                var atuais = biz.Lista<TabelaGoverno>();
                foreach (var tabela in Distribuidas())
                {
                    var atual = atuais.FirstOrDefault(t => t.Nome == tabela.Nome);
                    if (atual != null && atual.Versao >= tabela.Versao)
                        continue;
                    tabela.Id = atual == null ? biz.NovoId<TabelaGoverno>() : atual.Id;
                    biz.Grava(tabela.Id, tabela);
                }
            }
        }

        private static List<TabelaGoverno> Distribuidas()
        {
            using (var stream = typeof(TabelaGovernoBiz).Assembly.GetManifestResourceStream("tabelas-governo.json"))
            using (var reader = new StreamReader(stream))
                return JsonConvert.DeserializeObject<List<TabelaGoverno>>(reader.ReadToEnd());
        }
    }
}
