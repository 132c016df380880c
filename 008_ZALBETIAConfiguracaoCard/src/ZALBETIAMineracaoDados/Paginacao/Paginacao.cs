/*
 * Paging shapes: DadosFiltroPaginacao asks for a page by unsigned number and size, and
 * DadosPaginacao reports signed page and total counts.
 */
namespace ZALBETIAMineracaoDados.Paginacao
{
    public class DadosPaginacao
    {
        public int PaginaAtual;
        public int TotalItens;
        public int TotalPaginas;
        public bool TemProxima;
    }

    public class DadosFiltroPaginacao
    {
        public uint NumPagina;
        public uint QtdItens;
    }
}
