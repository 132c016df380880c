namespace WK
{
    /// <summary>An employee's entry in a group: the employee and the position of the entry's own record.</summary>
    public class ChaveFuncionario
    {
        public ChaveFuncionario()
        {
        }

        public ChaveFuncionario(uint idFuncionario, uint id)
        {
            IdFuncionario = idFuncionario;
            Id = id;
        }

        public uint IdFuncionario { get; set; }

        public uint Id { get; set; }

        public override bool Equals(object obj) => obj is ChaveFuncionario c && c.IdFuncionario == IdFuncionario && c.Id == Id;

        public override int GetHashCode() => (int) (IdFuncionario * 397 ^ Id);
    }
}
