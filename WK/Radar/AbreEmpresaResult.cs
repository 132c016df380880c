namespace WK.Radar
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>A company opened by a program without a window, for one module, until its session ends.</summary>
    public class AbreEmpresaResult
    {
        public AbreEmpresaResult(Empresa empresa, Modulo modulo)
        {
            Empresa = empresa;
            Modulo = modulo;
            SessaoAberta = true;
        }

        /// <summary>
        /// Opens the company whose code is given, for every module (UInt16.MaxValue); the two flags are
        /// kept for the callers and change nothing here.
        /// </summary>
        public AbreEmpresaResult(string empresa, ushort modulos, bool exclusiva, bool somenteLeitura)
            : this(RadarInstance.GetEmpresas().FirstOrDefault(e => int.TryParse(empresa?.Trim(), out int codigo) && e.Codigo == codigo)
                   ?? throw new WKConsistenciaException(string.Format("Empresa \"{0}\" não encontrada.", empresa)), Modulo.Geral)
        {
        }

        public Empresa Empresa { get; }

        public Modulo Modulo { get; }

        public bool SessaoAberta { get; internal set; }

        public int Id => Empresa.Id;

        public static implicit operator Empresa(AbreEmpresaResult empresa) => empresa?.Empresa;
    }
}
