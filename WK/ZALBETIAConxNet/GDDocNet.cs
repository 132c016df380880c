namespace ZALBETIAConxNet
{
    using System;
    using System.Collections.Generic;

    /// <summary>A document's fields, as the form fills them for the document module, and its branch.</summary>
    public class GDDocNet
    {
        public List<KeyValuePair<EGDCampoNet, string>> Campos { get; } = new List<KeyValuePair<EGDCampoNet, string>>();

        public uint Filial { get; private set; }

        public void GDAddCampoDocNet(EGDCampoNet campo, string valor) => Campos.Add(new KeyValuePair<EGDCampoNet, string>(campo, valor ?? string.Empty));

        /// <summary>A date field, "dd/MM/yyyy" (blank for no date).</summary>
        public void GDAddCampoDocNet(EGDCampoNet campo, DateTime? valor) => GDAddCampoDocNet(campo, valor ?? DateTime.MinValue);

        public void GDAddCampoDocNet(EGDCampoNet campo, DateTime valor) => GDAddCampoDocNet(campo, valor == DateTime.MinValue ? string.Empty : valor.ToString("dd/MM/yyyy"));

        public void SetFilial(uint filial) => Filial = filial;
    }
}
