namespace WK.Radar.Ponto.Objetos
{
    using System.Collections.Generic;

    /// <summary>An employee's time-keeping data: his clock cards and fingerprint templates.</summary>
    public class FuncionarioPontoInformacaoAdicional
    {
        public List<string> InfoReferencias { get; set; } = new List<string>();

        public List<string> InfoBiometrias { get; set; } = new List<string>();
    }
}
