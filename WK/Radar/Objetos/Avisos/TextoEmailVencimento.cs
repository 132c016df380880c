namespace WK.Radar.Objetos.Avisos
{
    /// <summary>The company's own wording of the notice e-mails.</summary>
    public class TextoEmailVencimento
    {
        public int Id { get; set; }

        public string Assunto { get; set; }

        public string Cabecalho { get; set; }

        public string Rodape { get; set; }
    }
}
