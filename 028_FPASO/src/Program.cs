using System;
using ELDETEC;
using ELDETEC.Radar;
using ELDETEC.Radar.Windows;
using ELDETEC.Windows;


namespace FPASO
{
    public sealed class EntryPoint
    {
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Atestados/Exames - ASO";
            // The module must be set before Run so the main form starts up as the ASO module.
            RadarInstance.Modulo = Modulo.ASO;
            app.Run(typeof(MainForm));
		}
    }
}
