namespace WK
{
    using System;

    /// <summary>The progress of a long task: elements done of a total, and whether it was ended (aborted).</summary>
    [Serializable]
    public class ProgressBarEventArgs : EventArgs
    {
        public ProgressBarEventArgs(int total)
        {
            TotalElementos = total;
        }

        public ParametrosProgressBar ParametrosProgressBar { get; set; }

        public void InternalSetParametrosProgressoBar(ParametrosProgressBar parametros) => ParametrosProgressBar = parametros;

        /// <summary>The bar starts again from zero (a new task's progress).</summary>
        public bool Reinicializar { get; set; }

        public string Empresa { get; private set; }

        public int TotalElementos { get; private set; }

        public int ElementoAtual { get; private set; }

        public bool PodeAbortar { get; set; }

        public bool Abortado { get; private set; }

        public void InternalInicializa(string empresa)
        {
            Empresa = empresa;
            ElementoAtual = 0;
            Abortado = false;
        }

        public void InternalSetTotalElementos(int total) => TotalElementos = total;

        public void IncrementaElementoAtual() => ElementoAtual++;

        /// <summary>Ends the task, where it may be ended.</summary>
        public void Aborta()
        {
            if (PodeAbortar)
                Abortado = true;
        }

        public override string ToString() => string.Format("{0} de {1}", ElementoAtual, TotalElementos);
    }
}
