/*
 * Command-line check of the CR calls. It exits with 2 when fewer than two arguments are given,
 * with 1 when any call throws, and with 0 after both replies are printed.
 */
using System;

namespace GalnoDor.Exemplo
{
    // Validates the user and password given on the command line with the CR service, then shows that
    // user's connection data.
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Arguments beyond the second are ignored.
            if (args.Length < 2)
            {
                Console.WriteLine("Uso: ./run 015_GalnoDor <usuário> <senha>");
                return 2;
            }
            try
            {
                var login = WebService_CR_WK.ValidaLogin(args[0], args[1]);
                Console.WriteLine("LoginValido: " + login.LoginValido);
                Console.WriteLine("UsuarioIsAtivo: " + login.UsuarioIsAtivo);
                Console.WriteLine("LoginDisponivel: " + login.LoginDisponivel);

                // Runs regardless of the login flags printed above.
                var dados = WebService_CR_WK.GetDadosWSRadar(args[0]);
                Console.WriteLine("UrlWSRadar: " + dados.UrlWSRadar);
                Console.WriteLine("UsernameRadar: " + dados.UsernameRadar);
                Console.WriteLine("PasswordRadar: " + dados.PasswordRadar);
                Console.WriteLine("BaseDadosRadar: " + dados.BaseDadosRadar);
                Console.WriteLine("UrlClienteRW: " + dados.UrlClienteRW);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
