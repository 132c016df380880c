namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Months and, where given, the calculations whose employee records are read.</summary>
    public class CalculoValeTransporteFuncionarioFiltro
    {
        public MesAno MesAnoInicial { get; set; }

        public MesAno MesAnoFinal { get; set; }

        public List<int> IdsCalculoValeTransporte { get; } = new List<int>();

        public void AdicionaCalculoValeTransporte(int id) => IdsCalculoValeTransporte.Add(id);
    }
}
