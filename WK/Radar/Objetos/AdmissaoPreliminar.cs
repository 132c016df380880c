namespace WK.Radar.Objetos
{
    using System;
    using System.Linq;

    /// <summary>
    /// A preliminary hiring (eSocial S-2190): the worker registered before the full admission. Once
    /// the employee is registered from it, IdFuncionario links them. Two objects of the same Id are
    /// the same hiring.
    /// </summary>
    public class AdmissaoPreliminar
    {
        /// <summary>The SEFIP categories of employees, the only ones a preliminary hiring is for.</summary>
        private static readonly ushort[] categoriasValidas = { 1, 3, 4, 6, 7 };

        public uint Id { get; set; }

        public uint Codigo { get; set; }

        public ushort IdFilial { get; set; }

        public uint NumeroFicha { get; set; }

        public string Nome { get; set; }

        public DateTime DataNascimento { get; set; }

        public DateTime DataAdmissao { get; set; }

        public string CPF { get; set; }

        public uint IdFuncionario { get; set; }

        /// <summary>Deleted after its eSocial events were sent: kept, but no longer edited.</summary>
        public bool Excluido { get; set; }

        /// <summary>The SEFIP category.</summary>
        public ushort CodigoCategoria { get; set; }

        public TipoCategoriaeSocial CodigoCategoriaESocial { get; set; }

        public int Cargo { get; set; }

        public ushort Vinculo { get; set; }

        public UnidadeSalario TipoSalario { get; set; }

        public decimal ValorSalario { get; set; }

        public TipoContrato TipoContrato { get; set; }

        public ushort DiasContrato { get; set; }

        public DateTime TerminoContrato { get; set; }

        public bool VinculadoFato { get; set; }

        /// <summary>The code the eSocial records of the hiring are kept under.</summary>
        public static string GetCodigoeSocial(uint id) => "AP" + id;

        /// <summary>The worker's code sent to eSocial: the branch's code, then the hiring's.</summary>
        public string CodigoeSocial(Filial filial) => Id == 0 ? string.Empty : string.Format("{0}-AP{1}", filial == null ? IdFilial : filial.Codigo, Codigo);

        public static bool EhCategoriaValida(ushort codigoCategoria) => categoriasValidas.Contains(codigoCategoria);

        public override bool Equals(object obj) => obj is AdmissaoPreliminar outra && outra.Id == Id && Id != 0 || ReferenceEquals(this, obj);

        public override int GetHashCode() => Id.GetHashCode();
    }
}
