namespace WK.Extensions
{
    using System;
    using WK.Radar.Objetos;

    public static class FuncionarioExtensions
    {
        /// <summary>Whether the employee had been dismissed by the day (dismissed before it).</summary>
        public static bool EstaDemitido(this Funcionario funcionario, DateTime data) => !funcionario.EstaAtivo(data);
    }
}
