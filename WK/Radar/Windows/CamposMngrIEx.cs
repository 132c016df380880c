namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>
    /// The user's extra fields of a register's screen (a tab of its TabControl); the suite defines
    /// none, so there are no values to read, store or delete.
    /// </summary>
    public class CamposMngrIEx : IDisposable
    {
        public CamposMngrIEx(TabControl tabControl, ProcessoIEx processo)
        {
            Processo = processo;
        }

        public ProcessoIEx Processo { get; }

        public uint IdRegistro { get; private set; }

        public void LeDadosExtra(uint id) => IdRegistro = id;

        public VinculoIEx RecuperaDadosExtra() => new VinculoIEx();

        public void GravaDadosExtra(VinculoIEx dados, uint id) => IdRegistro = id;

        public void NotificaExclusaoOrigem(uint id)
        {
        }

        public void Dispose()
        {
        }
    }
}
