namespace WK.Radar.Folha.Objetos
{
    /// <summary>The bank account a person is paid into.</summary>
    public class DadosBancarios
    {
        public ushort Banco { get; set; }

        public string Agencia { get; set; }

        public string Conta { get; set; }
    }
}
