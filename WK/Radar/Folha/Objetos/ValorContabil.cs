namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>An accounting value: pay items combined (added or taken) for posting, with its activation history.</summary>
    public class ValorContabil : IHistoricoAtivacao
    {
        public ushort Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public List<ItemValorContabil> Itens { get; set; } = new List<ItemValorContabil>();

        public List<HistoricoAtivacao> Historicos { get; set; } = new List<HistoricoAtivacao>();

        public bool Inativo => Historicos.Count > 0 && Historicos.Last().Inativo(DateTime.Today);

        public List<ItemValorContabil> GetItemsComposicao() => Itens;

        public void LimpaItemsComposicao() => Itens.Clear();

        public void AdicionaItemComposicao(ItemValorContabil item) => Itens.Add(item);

        public void SetHistoricosAtivacao(IEnumerable<HistoricoAtivacao> historicos) => Historicos = historicos.ToList();

        /// <summary>Sets the current activation period: a later activation after an inactivation opens a new one, otherwise the last one is changed.</summary>
        public void SetEstado(DateTime ativacao, DateTime inativacao)
        {
            if (inativacao != DateTime.MinValue && inativacao < ativacao)
                throw new WKConsistenciaException("A data de inativação não pode ser anterior à data de ativação.");
            var ultimo = Historicos.LastOrDefault();
            if (ultimo == null || (ultimo.Inativacao != DateTime.MinValue && ativacao > ultimo.Inativacao))
                Historicos.Add(ultimo = new HistoricoAtivacao());
            ultimo.Ativacao = ativacao;
            ultimo.Inativacao = inativacao;
        }

        public override bool Equals(object obj) => obj is ValorContabil outro && outro.Id == Id;

        public override int GetHashCode() => Id;
    }
}
