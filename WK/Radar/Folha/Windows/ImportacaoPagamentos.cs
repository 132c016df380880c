namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>
    /// Imports payments of one kind (T) from a file that the exports wrote, each as a new payment;
    /// a payment outside the validity of the company's licence (LUT) is refused.
    /// </summary>
    public abstract class ImportacaoPagamentos<T> : RadarImportacao where T : PagtoTerceiro
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new PagtoTerceiroBiz(RadarInstance.EmpresaAtual))
                return Importa<T>(arquivo, registro =>
                {
                    if (!RadarInstance.EmpresaAtual.VerificaLimiteLUT(new MesAno(registro.DataPagamento)))
                        throw new WKConsistenciaException("Período do pagamento está fora do período de vigência do LUT.");
                    PagtoTerceiro pagamento = registro;
                    pagamento.Id = 0;
                    biz.Grava(ref pagamento);
                });
        }
    }
}
