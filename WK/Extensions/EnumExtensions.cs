namespace WK.Extensions
{
    using System;
    using System.ComponentModel;

    public static class EnumExtensions
    {
        /// <summary>The member's Description attribute, else its name.</summary>
        public static string GetDescricao(this Enum valor)
        {
            var campo = valor.GetType().GetField(valor.ToString());
            var descricao = campo == null ? null : (DescriptionAttribute) Attribute.GetCustomAttribute(campo, typeof(DescriptionAttribute));
            return descricao?.Description ?? valor.ToString();
        }
    }
}
