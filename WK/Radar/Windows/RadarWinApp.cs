namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using WK.Windows;

    /// <summary>
    /// A program of the suite. Its command-line arguments are switches such as /S, or /I:123 with a
    /// value ("-" may stand for "/", and "=" for ":").
    /// </summary>
    public class RadarWinApp : WinApp
    {
        public static string[] Argumentos { get; set; } = Environment.GetCommandLineArgs().Skip(1).ToArray();

        private static string Valor(string argumento, string nome)
        {
            var texto = argumento.TrimStart('/', '-');
            if (argumento.Length == texto.Length)
                return null;
            if (string.Equals(texto, nome, StringComparison.OrdinalIgnoreCase))
                return string.Empty;
            if (texto.Length > nome.Length && texto.StartsWith(nome, StringComparison.OrdinalIgnoreCase) && (texto[nome.Length] == ':' || texto[nome.Length] == '='))
                return texto.Substring(nome.Length + 1);
            return null;
        }

        public static bool TemArgumento(string nome) => Argumentos.Any(a => Valor(a, nome) != null);

        /// <summary>The argument's value, empty for a bare switch, null when it is not given.</summary>
        public static string GetArgumento(string nome) => Argumentos.Select(a => Valor(a, nome)).FirstOrDefault(v => v != null);

        /// <summary>
        /// Starts another program of the suite for the module, from the module's folder (beside this
        /// one unless RadarDiretorio&lt;modulo&gt; says otherwise); one that is not installed is told to
        /// the user by name.
        /// </summary>
        public static void ExecutaProgramaRadar(Modulo modulo, string programa, string parametros = null)
        {
            var arquivo = System.IO.Path.Combine(RadarInstalacao.GetDiretorioModulo(modulo), programa);
            if (!System.IO.File.Exists(arquivo))
            {
                System.Windows.Forms.MessageBox.Show($"O programa {programa} ({modulo}) não está instalado: não é um programa deste pacote.", Current?.Titulo ?? string.Empty,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            System.Diagnostics.Process.Start("mono", $"\"{arquivo}\" {parametros}");
        }

        /// <summary>
        /// Sets the report (function code) up in the Wkrel designer, which answers the name of the
        /// report's model; without the designer the model given stays.
        /// </summary>
        public static (bool configurado, string nomeRelatorio) ConfiguraRelatorio(Modulo modulo, string funcao, string modelo, WK.Radar.Relatorio.TipoDataRelatorio tipoData, WK.Radar.Relatorio.TipoUtilizacaoLinhaSub utilizacaoLinhaSub)
        {
            var designer = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WKRel.exe");
            if (!System.IO.File.Exists(designer))
                return (false, modelo);
            var inicio = new System.Diagnostics.ProcessStartInfo("mono", $"\"{designer}\" /F:{funcao}") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var processo = System.Diagnostics.Process.Start(inicio))
            {
                var nome = processo.StandardOutput.ReadLine();
                processo.WaitForExit();
                return string.IsNullOrEmpty(nome) ? (false, modelo) : (true, nome);
            }
        }

        /// <summary>Tells every listener again that the open company is ready, so each reloads.</summary>
        public override void Atualiza()
        {
            RadarInstance.InicializaEmpresa();
        }
    }
}
