/*
 * A user's schedule type, name, and password kept as raw bytes.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct ConfigUsuario
    {
        public uint TipoHorario;
        public string Nome;
        public byte[] Senha;
    };
}
