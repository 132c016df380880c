/*
 * All three classes share sbyte Status and Prioridade fields. Dados and Card also carry DMC and
 * Descricao, while Filtro has only the two flags.
 */
namespace ZALBETIAMineracaoDados.PIN
{
    public class Dados
    {
        public long DMC;
        public string Descricao;
        public sbyte Status;
        public sbyte Prioridade;
    }

    public class Filtro
    {
        public sbyte Status;
        public sbyte Prioridade;
    }

    public class Card
    {
        public long DMC;
        public string Descricao;
        public sbyte Status;
        public sbyte Prioridade;
    }
}  // namespace ZALBETIAMineracaoDados::PIN
