namespace WK
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>Loads the product's libraries by name and reads members by name.</summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// The library of the name: already loaded, beside the program, or in the product's folder
        /// (pasta, beside the program or its parent); null when it is not installed.
        /// </summary>
        public static Assembly LoadAssemblyFromGACPartialName(string nome, string pasta)
        {
            try
            {
                return Assembly.Load(nome);
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is FileLoadException || ex is BadImageFormatException)
            {
            }
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var dir in new[] { Path.Combine(baseDir, pasta), Path.Combine(baseDir, "..", pasta) })
            {
                var arquivo = Path.Combine(dir, nome + ".dll");
                if (File.Exists(arquivo))
                    return Assembly.LoadFrom(arquivo);
            }
            return null;
        }

        public static object GetPropertyValue(object objeto, string propriedade) =>
            objeto?.GetType().GetProperty(propriedade)?.GetValue(objeto, null);
    }
}
