// Stands in for WSE 3.0's Microsoft.Web.Services3.Security.Tokens.PasswordOption.
namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }
}
