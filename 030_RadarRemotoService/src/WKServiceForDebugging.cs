using System.ServiceProcess;
using System.Timers;

namespace RadarRemotoService
{
    /// <summary>
    /// Service with no behavior, whose OnStart and OnStop do nothing; only the name suggests it is
    /// used for debugging.
    /// </summary>
    public class WKServiceForDebugging : ServiceBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public WKServiceForDebugging()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoLog = true;
            this.ServiceName = "WKServiceForDebugging";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set things in motion so your service can do its work.
        /// </summary>
        protected override void OnStart(string[] args)
        {
        }

        /// <summary>
        /// Stop this service.
        /// </summary>
        protected override void OnStop()
        {
        }
    }
}
