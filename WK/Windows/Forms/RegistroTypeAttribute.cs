namespace WK.Windows.Forms
{
    using System;

    /// <summary>Names the type of the records that an editor edits.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegistroTypeAttribute : Attribute
    {
        public RegistroTypeAttribute(Type tipo)
        {
            Tipo = tipo;
        }

        public Type Tipo { get; }
    }
}
