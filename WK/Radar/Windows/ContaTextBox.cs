namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>An account of the open company, typed by its number; ContaSelecionada is the one found.</summary>
    public class ContaTextBox : WKTextBox
    {
        public uint IdConta
        {
            get { return (uint) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public Conta ContaSelecionada => IdConta == 0 || RadarInstance.EmpresaAtual == null ? null : Repositorio.Le<Conta>(RadarInstance.EmpresaAtual.Id, IdConta);
    }
}
