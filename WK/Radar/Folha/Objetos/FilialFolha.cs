namespace WK.Radar.Folha.Objetos
{
    /// <summary>A branch's payroll settings; a branch without them has no payroll. Id is the branch's id.</summary>
    public class FilialFolha
    {
        public ushort Id { get; set; }

        /// <summary>How the branch's payroll reckons references.</summary>
        public InfoFilialFolha InfoFP { get; set; } = new InfoFilialFolha();

        public GPSFilial GPS { get; set; } = new GPSFilial();
    }
}
