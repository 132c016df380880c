namespace WK.Windows.Forms.Validators
{
    /// <summary>The kind of number a NumericValidator accepts.</summary>
    public enum NumericDataType
    {
        Integer,
        UnsignedShort,
        Money,
        /// <summary>A number with at most two decimal places.</summary>
        Decimal2Casas,
        /// <summary>Any number (only MinValue and MaxValue apply).</summary>
        AnyNumber,
    }
}
