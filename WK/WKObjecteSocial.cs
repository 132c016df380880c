namespace WK
{
    using System.Globalization;

    /// <summary>Helpers of the records that carry an eSocial layout version.</summary>
    public static class WKObjecteSocial
    {
        /// <summary>The layout version as it is shown ("2.5", "1.1"); blank for none (0).</summary>
        public static string GetVersao(decimal versao) => versao == decimal.Zero ? string.Empty : versao.ToString("0.0##", CultureInfo.InvariantCulture);
    }
}
