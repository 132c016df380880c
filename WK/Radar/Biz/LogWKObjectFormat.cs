namespace WK.Radar.Biz
{
    using System;

    /// <summary>How the audit log writes the values it names by id.</summary>
    public class LogWKObjectFormat : IDisposable
    {
        /// <summary>The open company's branch as "code - name"; the bare id where it is unknown.</summary>
        public string FormatIdFilialToString(ushort idFilial)
        {
            var filial = RadarInstance.TemEmpresaAberta ? new FilialBiz(RadarInstance.EmpresaAtual).Le(idFilial) : null;
            return filial == null ? idFilial.ToString() : filial.Codigo + " - " + filial.Identificacao;
        }

        public void Dispose()
        {
        }
    }
}
