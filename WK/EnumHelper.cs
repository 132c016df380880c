namespace WK
{
    using System;
    using System.ComponentModel;

    public static class EnumHelper
    {
        /// <summary>The value's Description attribute, or its name where it has none.</summary>
        public static string GetDescricao(this Enum valor)
        {
            var campo = valor.GetType().GetField(valor.ToString());
            var descricao = campo == null ? null : (DescriptionAttribute) Attribute.GetCustomAttribute(campo, typeof(DescriptionAttribute));
            return descricao == null ? valor.ToString() : descricao.Description;
        }
    }
}
