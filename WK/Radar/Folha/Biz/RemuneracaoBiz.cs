namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's pay records of third parties: one record per third party, holding its months.</summary>
    public class RemuneracaoBiz : RadarBiz
    {
        public RemuneracaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The third parties that have months.</summary>
        public RemuneracaoTerceiro[] Busca() => Lista<RemuneracaoTerceiro>().Where(r => r.Remuneracoes.Count > 0).ToArray();

        /// <summary>Stores the month of the third party (a new one gets its id, the month given too) and hands back the stored copy.</summary>
        public void Grava(ushort idTerceiro, ref Remuneracao remuneracao)
        {
            var registro = Le<RemuneracaoTerceiro>(idTerceiro) ?? new RemuneracaoTerceiro { IdTerceiro = idTerceiro };
            if (remuneracao.Id == 0)
                remuneracao.Id = (ushort) (registro.Remuneracoes.Count == 0 ? 1 : registro.Remuneracoes.Max(r => r.Id) + 1);
            var mes = new Remuneracao(remuneracao) { Editada = false };
            int indice = registro.Remuneracoes.FindIndex(r => r.Id == mes.Id);
            if (indice < 0)
                registro.Remuneracoes.Add(mes);
            else
                registro.Remuneracoes[indice] = mes;
            Grava(idTerceiro, registro);
            remuneracao = mes;
        }

        /// <summary>Deletes one month of the third party; the record goes with its last month.</summary>
        public void Exclui(ushort idTerceiro, ushort id)
        {
            var registro = Le<RemuneracaoTerceiro>(idTerceiro);
            if (registro == null)
                return;
            registro.Remuneracoes.RemoveAll(r => r.Id == id);
            if (registro.Remuneracoes.Count == 0)
                Exclui<RemuneracaoTerceiro>(idTerceiro);
            else
                Grava(idTerceiro, registro);
        }
    }
}
