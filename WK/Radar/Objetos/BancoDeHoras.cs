namespace WK.Radar.Objetos
{
    using System;

    /// <summary>An hour bank, settled every Meses months counted from Inicio.</summary>
    public class BancoDeHoras
    {
        public ushort Id { get; set; }

        public string Descricao { get; set; }

        public DateTime Inicio { get; set; }

        public int Meses { get; set; } = 1;

        /// <summary>The settlement period holding the day; a dismissal within it ends it there.</summary>
        public void CalculaPeriodo(DateTime data, DateTime? demissao, out DateTime inicio, out DateTime fim)
        {
            int meses = Math.Max(Meses, 1);
            int decorridos = (data.Year - Inicio.Year) * 12 + data.Month - Inicio.Month;
            if (data.Day < Inicio.Day)
                decorridos--;
            inicio = Inicio.Date.AddMonths((int) Math.Floor(decorridos / (double) meses) * meses);
            fim = inicio.AddMonths(meses).AddDays(-1);
            if (demissao.HasValue && demissao.Value.Date >= inicio && demissao.Value.Date < fim)
                fim = demissao.Value.Date;
        }
    }
}
