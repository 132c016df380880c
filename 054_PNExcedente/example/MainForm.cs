namespace PNExcedente.Example
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar;
    using WK.Radar.Ponto.Objetos;
    using WK.Radar.Windows;

    /// <summary>
    /// An overtime-excess rule's two panels on one window: whom it applies to and its time bands.
    /// OK prints what they hold.
    /// </summary>
    public partial class MainForm : RadarMainForm
    {
        public MainForm()
        {
            InitializeComponent();
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            incidenciasExcedenteUserControl.SetFormValidator(formValidator);
            RadarInstance.InicializouEmpresa += OnEmpresa;
        }

        private void OnEmpresa(object sender, EmpresaEventArgs e)
        {
            incidenciasExcedenteUserControl.SetIncidencias(new IncidenciasExcedente());
            intervalosUserControl.SetIntervalos(new List<IntervaloRegra>());
            okButton.Enabled = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!formValidator.IsValid)
                return;
            var incidencia = incidenciasExcedenteUserControl.GetIncidencia();
            Console.WriteLine("Empregados: " + string.Join(", ", incidencia.Empregados));
            Console.WriteLine("Filiais: " + string.Join(", ", incidencia.Filiais));
            Console.WriteLine("Sindicatos: " + string.Join(", ", incidencia.Sindicatos));
            Console.WriteLine("Departamentos: " + string.Join(", ", incidencia.Departamentos));
            Console.WriteLine("Centros de custo: " + string.Join(", ", incidencia.CentrosCusto));
            Console.WriteLine("Cargos: " + string.Join(", ", incidencia.Cargos));
            foreach (var intervalo in intervalosUserControl.GetIntervalos())
                Console.WriteLine("{0}: situação {1}{2}{3}", intervalo, intervalo.IdSituacao, intervalo.EhHoraDiferenciada ? ", percentual H.E. no banco" : string.Empty,
                    intervalo.TemSegundaSituacao ? string.Format(", após {0:hh\\:mm} situação {1}", intervalo.LimiteSegundaSituacao, intervalo.IdSegundaSituacao) : string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnEmpresa;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
