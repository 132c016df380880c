namespace WK.Radar.Objetos
{
    /// <summary>The texts of a change for the audit log: the record before (De) and after (Para).</summary>
    public class MessageDePara
    {
        public MessageDePara(string de, string para)
        {
            De = de;
            Para = para;
        }

        public string De { get; }

        public string Para { get; }

        public bool RegistroFoiAlterado() => De != Para;
    }
}
