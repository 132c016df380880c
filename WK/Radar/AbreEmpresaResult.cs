namespace WK.Radar
{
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

        public Empresa Empresa { get; }

        public Modulo Modulo { get; }

        public bool SessaoAberta { get; internal set; }

        public int Id => Empresa.Id;

        public static implicit operator Empresa(AbreEmpresaResult empresa) => empresa?.Empresa;
    }
}
