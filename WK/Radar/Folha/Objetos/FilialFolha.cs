namespace WK.Radar.Folha.Objetos
{
    /// <summary>A branch's payroll settings; a branch without them has no payroll. Id is the branch's id.</summary>
    public class FilialFolha
    {
        public int Id { get; set; }
    }
}
