namespace WK.Windows.Forms.Validators
{
    /// <summary>The kind of number a NumericValidator accepts.</summary>
    public enum NumericDataType
    {
        Integer,
        UnsignedShort,
    }
}
