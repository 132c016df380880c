namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports a file through the part's import class (ImportacaoType) into the open company.</summary>
    public class RadarImportacaoForm : ArquivoForm
    {
        public RadarImportacaoForm()
        {
            Text = "Importação";
        }

        /// <summary>A RadarImportacao subclass, made anew for each import.</summary>
        public Type ImportacaoType { get; set; }

        public bool ImportouRegistros { get; private set; }

        /// <summary>Whether the import runs on the Radar server (kept for the callers; it runs here).</summary>
        public bool ExecutarImportacaoRemota { get; set; }

        protected override FileDialog CriaDialogo() => new OpenFileDialog();

        /// <summary>Where no ImportacaoType is set, the import class named after Funcao ("ReceitaBrutaImp": ImportacaoReceitaBruta).</summary>
        private Type TipoDaFuncao()
        {
            string nome = "Importacao" + (Funcao.EndsWith("Imp") ? Funcao.Substring(0, Funcao.Length - 3) : Funcao);
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
                .FirstOrDefault(t => t.Name == nome && !t.IsAbstract && typeof(RadarImportacao).IsAssignableFrom(t));
        }

        protected override string Executa()
        {
            var importacao = (RadarImportacao) Activator.CreateInstance(ImportacaoType ?? TipoDaFuncao());
            importacao.Controle = Controle;
            int importados = importacao.Importa(Arquivo);
            ImportouRegistros = importados > 0;
            return string.Format("{0} registro(s) importado(s).", importados)
                + string.Concat(System.Linq.Enumerable.Select(importacao.Ocorrencias, o => "\n" + o.Message + o.DetalheMessage));
        }
    }
}
