/*
 * Lists, looks up and stores the company's banks of hours through RadarBiz's generic storage. It
 * also suggests the next free code and checks a bank before it is written.
 */
namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    public class BancoDeHorasBiz : RadarBiz
    {
        public BancoDeHorasBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Sorted by Codigo, not by storage order.
        /// </summary>
        public BancoDeHoras[] Busca() => Lista<BancoDeHoras>().OrderBy(b => b.Codigo).ToArray();

        public BancoDeHoras Existe(uint codigo)
        {
            return Lista<BancoDeHoras>().FirstOrDefault(b => b.Codigo == codigo);
        }

        public ushort SugereNovoCodigo()
        {
            var bancos = Lista<BancoDeHoras>();
            // The highest code plus one, or 1 when there is no bank yet, so gaps left by deletions
            // aren't reused.
            return (ushort) (bancos.Count == 0 ? 1 : bancos.Max(b => b.Codigo) + 1);
        }

        /// <summary>Stores the bank (a new one gets its id; Meses follows its period) and hands back the stored copy.</summary>
        public void Grava(ref BancoDeHoras bancoDeHoras)
        {
            if (bancoDeHoras.Codigo == 0)
                throw new WKConsistenciaException("O código do banco de horas deve ser informado.");
            if (string.IsNullOrWhiteSpace(bancoDeHoras.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");

            // A ref parameter can't be captured by a lambda, hence the local copy.
            var banco = bancoDeHoras;
            // Another bank holding the same code is rejected; the bank's own stored record is
            // skipped by its Id.
            if (Lista<BancoDeHoras>().Any(b => b.Codigo == banco.Codigo && b.Id != banco.Id))
                throw new WKConsistenciaException(string.Format("Já existe um banco de horas com o código {0}.", banco.Codigo));

            if (banco.LimitePeriodo > 0)
                banco.Meses = banco.TipoPeriodo == TipoPeriodoBancoDeHoras.Anos ? banco.LimitePeriodo * 12 : banco.LimitePeriodo;
            if (banco.Id == 0)
                banco.Id = (ushort) NovoId<BancoDeHoras>();
            Grava(banco.Id, banco);
            // The caller's reference is replaced by what was read back from storage.
            bancoDeHoras = Le<BancoDeHoras>(banco.Id);
        }
    }
}
