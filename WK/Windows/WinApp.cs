namespace WK.Windows
{
    using System;
    using System.Windows.Forms;

    /// <summary>The running program: its name and title, its main form, and how it starts.</summary>
    public class WinApp
    {
        public WinApp()
        {
            Current = this;
        }

        public static WinApp Current { get; private set; }

        public string Nome { get; set; }

        private string titulo;

        /// <summary>The windows' title: the program's name where the start sets none.</summary>
        public string Titulo { get => titulo ?? Nome; set => titulo = value; }

        public Form MainForm { get; private set; }

        /// <summary>Creates the main form and runs the program's message loop until it closes.</summary>
        public void Run(Type mainFormType)
        {
            Application.EnableVisualStyles();
            MainForm = CriaMainForm(mainFormType);
            Application.Run(MainForm);
        }

        public Form CriaMainForm(Type mainFormType)
        {
            var form = (Form) Activator.CreateInstance(mainFormType);
            form.Text = Titulo;
            return MainForm = form;
        }

        /// <summary>Reloads what the program shows.</summary>
        public virtual void Atualiza()
        {
        }
    }
}
