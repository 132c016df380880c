namespace WK.Radar.Ponto.Biz.Exportacao
{
    using System.IO;
    using System.Linq;
    using System.Text;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;
    using WK.Remoting;

    /// <summary>Writes the employees of the chosen clocks to a file, one line each, in a clock program's layout.</summary>
    public abstract class ExportacaoREPBiz : RadarBiz
    {
        protected ExportacaoREPBiz() : base(RadarInstance.EmpresaAtual)
        {
        }

        /// <summary>The employee's line; the PIS has its 12 digits.</summary>
        protected abstract string FormataLinha(Funcionario funcionario, string pis);

        /// <summary>An employee without a PIS is left out and told.</summary>
        public void GeraExportacaoREP(FiltroExportacaoREP filtro, ref OcorrenciaCollection ocorrencias, RemoteEventHandler handler)
        {
            handler?.Progresso("Exportando empregados");
            var ids = filtro.REPs.SelectMany(r => r.IdsFuncionarios).Distinct().ToList();
            var linhas = new StringBuilder();
            foreach (var funcionario in Lista<Funcionario>().Where(f => ids.Contains((uint) f.Id)).OrderBy(f => f.Codigo))
            {
                if (string.IsNullOrWhiteSpace(funcionario.Pis))
                    ocorrencias.Add(new OcorrenciaException("Empregado sem PIS: " + funcionario.Codigo + " - " + funcionario.Nome, string.Empty));
                else
                    linhas.AppendLine(FormataLinha(funcionario, IntegRep.FuncionarioRep.FormataPis(funcionario.Pis)));
            }
            File.WriteAllText(filtro.Arquivo, linhas.ToString(), Encoding.GetEncoding("ISO-8859-1"));
            handler?.Finaliza();
        }
    }
}
