namespace WK.Radar.Biz.Helpers
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>What is worked out from an employee's data.</summary>
    public class FuncionarioHelper : IDisposable
    {
        private readonly Empresa empresa;

        public FuncionarioHelper(Empresa empresa)
        {
            this.empresa = empresa;
        }

        /// <summary>The trial contract runs its days from admission; its extension runs on from there.</summary>
        public InfoContrato GetInfoContrato(Funcionario funcionario)
        {
            var info = funcionario.InformacaoAdicionalFolha;
            var ret = new InfoContrato();
            if (info == null || info.DiasContratoExperiencia <= 0)
                return ret;
            ret.DataTerminoContrato = funcionario.DataAdmissao.Date.AddDays(info.DiasContratoExperiencia - 1);
            if (info.DiasProrrogacaoContratoExperiencia > 0)
                ret.DataTerminoProrrogacaoContrato = ret.DataTerminoContrato.AddDays(info.DiasProrrogacaoContratoExperiencia);
            return ret;
        }

        public void Dispose()
        {
        }
    }
}
