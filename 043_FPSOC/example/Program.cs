/*
 * Runs as a single-threaded apartment program because WaitForm is a Windows Forms window. It calls
 * the client's download and receipt operations in order inside one using block, so the client and
 * the wait window are disposed even when a call throws.
 */
using System;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Objetos.eSocial.Soc;
using WK.Radar.Windows;

namespace FPSOC.Exemplo
{
    // Opens the demo company, downloads its S-2220 and S-2240 events from the SOC service (restricted
    // production) while a WaitForm shows the progress, then posts the receipt of the first event back.
    // Arguments: the SOC user and password (default DEMO demo123).
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Opens the first company listed. First throws when there are none.
            RadarInstance.AbreEmpresa(RadarInstance.GetEmpresas().First());
            // The user and password come from the first two arguments or fall back to fixed demo
            // values. The company, responsible and user codes are fixed at 1, and the period runs
            // from one month ago to today.
            var parametros = new ParametrosDownloadEventos
            {
                Usuario = args.Length > 0 ? args[0] : "DEMO",
                Senha = args.Length > 1 ? args[1] : "demo123",
                CodigoEmpresa = "1", CodigoEmpresaPrincipal = "1", CodigoResponsavel = "1", CodigoUsuario = "1",
                Ambiente = TipoIdentificacaoAmbiente.ProducaoRestrita,
                DataInicial = DateTime.Today.AddMonths(-1), DataFinal = DateTime.Today
            };
            // Only these two event types are requested.
            parametros.Tipos.Add(TipoRegistroeSocial.S2220);
            parametros.Tipos.Add(TipoRegistroeSocial.S2240);

            using (var client = new ComunicacaoSOCClient(parametros.Ambiente))
            using (var waitForm = new WaitForm())
            {
                waitForm.Show();
                // The wait form is passed to the download call, and the result is printed one
                // occurrence per line.
                var ocorrencias = client.BuscarEventosSOC(parametros, waitForm);
                Console.WriteLine("BuscarEventosSOC:");
                ocorrencias.ForEach(o => Console.WriteLine("  " + o));

                // All the receipt fields except user and password are literals in the code.
                var recibo = new ParametrosEnvioRecibo
                {
                    Usuario = parametros.Usuario, Senha = parametros.Senha, CodigoEmpresa = "1", CodigoEmpresaPrincipal = "1",
                    CodigoResponsavel = "1", CodigoUsuario = "1", IDEvento = "ID1112223330001812024031512000000001",
                    Recibo = "1.2.0000000000000000001", Status = "201", Retorno = "Sucesso"
                };
                waitForm.Description = "Enviando recibo " + recibo.Recibo + "..";
                // Collects the messages of the send; they are printed after the call's result.
                var retorno = new OcorrenciaCollection();
                Console.WriteLine("EnviarReciboSOC: " + client.EnviarReciboSOC(recibo, retorno));
                retorno.ForEach(o => Console.WriteLine("  " + o));
            }
            // Returns 0 whenever it finishes; an exception ends the program instead.
            return 0;
        }
    }
}
