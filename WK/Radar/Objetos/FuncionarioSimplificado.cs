/*
 * A short form of an employee for lists and look-ups. It is built from a full Funcionario by
 * copying some of its fields, or converted implicitly from one, with null staying null. Equality
 * needs the same id, code and name, and CodigoComparer orders by code.
 */
namespace WK.Radar.Objetos
{
    /// <summary>An employee in short form: what lists and look-ups show. Equal where id, code and name are.</summary>
    public class FuncionarioSimplificado
    {
        public FuncionarioSimplificado()
        {
        }

        public FuncionarioSimplificado(Funcionario funcionario)
        {
            Id = (uint) funcionario.Id;
            Codigo = funcionario.Codigo;
            Nome = funcionario.Nome;
            CategoriaeSocial = funcionario.CategoriaeSocial;
            IdFilial = funcionario.IdFilial;
            DataDemissao = funcionario.DataDemissao;
            IdDepartamento = funcionario.IdDepartamento;
        }

        public System.DateTime? DataDemissao { get; set; }

        /// <summary>The employee chosen in a box, in short form.</summary>
        public static implicit operator FuncionarioSimplificado(Funcionario funcionario) => funcionario == null ? null : new FuncionarioSimplificado(funcionario);

        public TipoCategoriaeSocial CategoriaeSocial { get; set; }

        /// <summary>
        /// Only category 111, intermittent, counts.
        /// </summary>
        public bool EhIntermitente() => CategoriaeSocial == TipoCategoriaeSocial.Intermitente;

        public uint Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdDepartamento { get; set; }

        public override bool Equals(object obj)
        {
            var outro = obj as FuncionarioSimplificado;
            // Equal ids with a different name count as different, so a renamed employee does not
            // match its older copy.
            return outro != null && outro.Id == Id && outro.Codigo == Codigo && outro.Nome == Nome;
        }

        /// <summary>
        /// Hashing by the id alone stays consistent with Equals, since equal copies share the id.
        /// </summary>
        public override int GetHashCode() => (int) Id;

        /// <summary>Orders employees by code.</summary>
        public class CodigoComparer : System.Collections.Generic.IComparer<FuncionarioSimplificado>
        {
            public static CodigoComparer CreateInstance() => new CodigoComparer();

            /// <summary>
            /// Neither side may be null.
            /// </summary>
            public int Compare(FuncionarioSimplificado x, FuncionarioSimplificado y) => x.Codigo.CompareTo(y.Codigo);
        }
    }
}
