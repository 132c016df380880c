// Stand-in for the in-house Wkrel report designer (a host program): asked to set up a report
// ("/F:code"), it answers on its output the name of the report's model.
namespace WKRel
{
    using System;
    using System.Linq;

    public static class Program
    {
        public static void Main(string[] args)
        {
            var funcao = args.Select(a => a.StartsWith("/F:") ? a.Substring(3) : null).FirstOrDefault(a => a != null) ?? string.Empty;
            Console.WriteLine("Modelo " + funcao);
        }
    }
}
