namespace WK.Radar.Folha.Biz
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The payroll programs' texts for the audit log; the same texts as LogDFBiz's.</summary>
    public static class LogFPBiz
    {
        public static string CriaMensagem(object registro, string complemento = "", Modulo modulo = Modulo.Nenhum) => LogDFBiz.CriaMensagem(registro, complemento, modulo);

        public static MessageDePara CriaMensagemDePara(object inicial, object editado, string complemento = "", Modulo modulo = Modulo.Nenhum) => LogDFBiz.CriaMensagemDePara(inicial, editado, complemento, modulo);
    }
}
