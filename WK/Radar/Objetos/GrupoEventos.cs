namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// A group of payroll items, of a kind (used by reports and the payroll). A system group (the
    /// standard table, stored under company 0) keeps its items in ItemsComposicao; a company that
    /// changes it records only the items it adds (ItemsIncluidos) and takes away (ItemsExcluidos),
    /// and likewise for the items "considered in the reference". GetItemsComposicao gives the result.
    /// </summary>
    public class GrupoEventos
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Nome { get; set; }

        public TipoGrupoEventos Tipo { get; set; }

        /// <summary>Tipo, as the group screen names it.</summary>
        [JsonIgnore]
        public TipoGrupoEventos TipoGrupoEventos { get => Tipo; set => Tipo = value; }

        public string Descricao { get; set; }

        public bool GrupoSistema { get; set; }

        public bool PodeAlterarNome { get; set; }

        public bool PodeChecarConsideraParaRef { get; set; }

        /// <summary>Key of the filter's item fields (the group's items are what they test).</summary>
        public bool DesconsiderarEventoOutro { get; set; }

        /// <summary>The eSocial layout versions the group is valid from and until (0: not set).</summary>
        public decimal InclusaoeSocial { get; set; }

        public decimal ValidadeeSocial { get; set; }

        public DateTime InicioVigencia { get; set; }

        public DateTime TerminoVigencia { get; set; }

        public List<ItemGrupoEventos> ItemsComposicao { get; set; } = new List<ItemGrupoEventos>();

        public List<ItemGrupoEventos> ItemsIncluidos { get; set; } = new List<ItemGrupoEventos>();

        public List<ItemGrupoEventos> ItemsExcluidos { get; set; } = new List<ItemGrupoEventos>();

        public List<EvtoConsidRef> EvtosConsideradosRefComposicao { get; set; } = new List<EvtoConsidRef>();

        public List<EvtoConsidRef> EvtosConsideradosRefIncluidos { get; set; } = new List<EvtoConsidRef>();

        public List<EvtoConsidRef> EvtosConsideradosRefExcluidos { get; set; } = new List<EvtoConsidRef>();

        /// <summary>The ids of the group's items.</summary>
        [JsonIgnore]
        public List<ushort> IdsEventos => GetItemsComposicao().Select(i => i.IdEvento).ToList();

        /// <summary>The group's items: the composition without the excluded, then the included.</summary>
        public List<ItemGrupoEventos> GetItemsComposicao() =>
            ItemsComposicao.Where(i => !ItemsExcluidos.Contains(i)).Concat(ItemsIncluidos).ToList();

        public ItemGrupoEventos[] GetItemsComposicaoOriginais() => ItemsComposicao.ToArray();

        public List<ItemGrupoEventos> GetItemsIncluidos() => ItemsIncluidos.ToList();

        public List<EvtoConsidRef> GetEvtosConsideradosRefComposicao() =>
            EvtosConsideradosRefComposicao.Where(i => !EvtosConsideradosRefExcluidos.Contains(i)).Concat(EvtosConsideradosRefIncluidos).ToList();

        public EvtoConsidRef[] GetEvtosConsideradosRefComposicaoOriginais() => EvtosConsideradosRefComposicao.ToArray();

        public void LimpaItemsComposicao() => ItemsComposicao.Clear();

        public void LimpaItemsIncluidos() => ItemsIncluidos.Clear();

        public void LimpaItemsExcluidos() => ItemsExcluidos.Clear();

        public void AdicionaItemComposicao(params ItemGrupoEventos[] itens) => ItemsComposicao.AddRange(itens);

        public void AdicionaItemIncluidos(params ItemGrupoEventos[] itens) => ItemsIncluidos.AddRange(itens);

        public void AdicionaItemExcluidos(params ItemGrupoEventos[] itens) => ItemsExcluidos.AddRange(itens);

        public void LimpaEvtosConsideradosRefComposicao() => EvtosConsideradosRefComposicao.Clear();

        public void LimpaEvtosConsideradosRefIncluidos() => EvtosConsideradosRefIncluidos.Clear();

        public void LimpaEvtosConsideradosRefExcluidos() => EvtosConsideradosRefExcluidos.Clear();

        public void AdicionaEvtosConsideradosRefComposicao(IEnumerable<EvtoConsidRef> itens) => EvtosConsideradosRefComposicao.AddRange(itens);

        public void AdicionaEvtosConsideradosRefIncluidos(IEnumerable<EvtoConsidRef> itens) => EvtosConsideradosRefIncluidos.AddRange(itens);

        public void AdicionaEvtosConsideradosRefExcluidos(IEnumerable<EvtoConsidRef> itens) => EvtosConsideradosRefExcluidos.AddRange(itens);
    }
}
