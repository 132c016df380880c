namespace WK.Radar
{
    using System;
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

        /// <summary>The company whose name (its code) is given, for every module it has.</summary>
        public AbreEmpresaResult(string empresa, int modulos, bool somenteLeitura, bool exclusivo)
            : this(RadarInstance.GetEmpresas().FirstOrDefault(e => e.Codigo.ToString().Equals(empresa, StringComparison.InvariantCultureIgnoreCase))
                   ?? throw new InvalidOperationException("A empresa " + empresa + " não existe."), Modulo.Nenhum)
        {
        }

        public Empresa Empresa { get; }

        public Modulo Modulo { get; }

        public bool SessaoAberta { get; internal set; }

        public int Id => Empresa.Id;

        public bool PossuiModulo(Modulo modulo) => Empresa.PossuiModulo(modulo);

        public static implicit operator Empresa(AbreEmpresaResult empresa) => empresa?.Empresa;
    }
}
