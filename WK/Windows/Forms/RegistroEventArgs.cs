namespace WK.Windows.Forms
{
    using System;

    public class RegistroEventArgs : EventArgs
    {
        public RegistroEventArgs(RegistroCollection registros)
        {
            Registros = registros;
        }

        public RegistroCollection Registros { get; }

        /// <summary>What the caller of a save passed along with it.</summary>
        public object Tag { get; set; }
    }
}
