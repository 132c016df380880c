namespace ZALBETIAConxNet
{
    using System.Linq;

    /// <summary>
    /// The bridge to the document module: the form that answers its questions, and the hand-over of
    /// the form's record (process, key, fields) when documents are searched or linked.
    /// </summary>
    public static class CGDIntegracaoNet
    {
        private static IGDIntegracaoNet interfaceForm;

        public static void SetInterfaceForm(IGDIntegracaoNet form) => interfaceForm = form;

        public static IGDIntegracaoNet GetInterfaceForm() => interfaceForm;

        public static void BuscarDocumentos() => Entrega(global::ZALBETIAConx.ModuloGD.BuscarDocumentos);

        public static void VincularDocumentos() => Entrega(global::ZALBETIAConx.ModuloGD.VincularDocumentos);

        private delegate void Modulo(string empresa, uint usuario, int sessao, string processo, string chave, uint filial, System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<string, string>> campos);

        private static void Entrega(Modulo modulo)
        {
            var form = interfaceForm;
            if (form == null)
                return;
            var doc = new GDDocNet();
            form.GetCamposDoc(ref doc);
            modulo(form.GetEmpresa(), form.GetUsuario(), form.GetNumeroSessao(), form.GetProcesso().ToString(), form.GetChave().ToString(), doc.Filial,
                doc.Campos.Select(c => new System.Collections.Generic.KeyValuePair<string, string>(c.Key.ToString(), c.Value)).ToList());
        }
    }
}
