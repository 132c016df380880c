namespace WK.Radar.eSocial
{
    using System;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// An FGTS payment slip record (GRFGTS): a request to eSocial for slips of a head office
    /// (branches, employees or termination events of one month), or an issue of a processed one.
    /// </summary>
    public abstract class GRFGTS
    {
        /// <summary>The types whose slips are not looked up as sources of an issue.</summary>
        public static readonly TipoGRFGTS[] TiposEmissao = { TipoGRFGTS.ConsultarRemuneracao, TipoGRFGTS.SaldoRecolher };

        public int Id { get; set; }

        public ChaveComposta Codigo { get; set; }

        public TipoGuiaFGTS Tipo { get; set; }

        public TipoGRFGTS TipoGuia { get; set; }

        public ushort IdMatriz { get; set; }

        public ushort IdFilial { get; set; }

        public uint IdFuncionario { get; set; }

        public ushort IdResponsavel { get; set; }

        public MesAno Competencia { get; set; }

        public ChaveEventoeSocial Evento { get; set; } = ChaveEventoeSocial.MinValue;

        public DateTime DataGeracao { get; set; }

        public DateTime DataEnvio { get; set; }

        public string NumeroProtocolo { get; set; }

        public string NumeroGuia { get; set; }

        public StatusFGTSEnvio StatusEnvio { get; set; }

        public StatusFGTSConsulta StatusConsulta { get; set; }

        /// <summary>The request an issue was made from (its code).</summary>
        public ChaveComposta Solicitacao { get; set; }

        public ushort[] Filiais { get; set; } = new ushort[0];

        public uint[] Funcionarios { get; set; } = new uint[0];

        public ChaveEventoeSocial[] Eventos { get; set; } = new ChaveEventoeSocial[0];

        [JsonIgnore]
        public string Descricao => TipoGuia.GetDescricao();

        [JsonIgnore]
        public string StatusEnvioFormatado => StatusEnvio.GetDescricao();

        [JsonIgnore]
        public string StatusConsultaFormatado => StatusConsulta.GetDescricao();

        /// <summary>Whether eSocial received the slip's batch (it can then be neither sent again nor deleted).</summary>
        public bool RecebidoPeloeSocial() => StatusEnvio >= StatusFGTSEnvio.LoteRecebido;

        public static bool TemFuncionarios(TipoGRFGTS tipo) => tipo == TipoGRFGTS.Local || tipo == TipoGRFGTS.CentralizacaoFolha || tipo == TipoGRFGTS.ConsultarRemuneracao || tipo == TipoGRFGTS.SaldoRecolher || tipo == TipoGRFGTS.GPS;

        public static bool TemFuncionario(TipoGRFGTS tipo) => tipo == TipoGRFGTS.CategoriaTrabalhador4 || tipo == TipoGRFGTS.CategoriaTrabalhador5;

        public static bool TemCompetencia(TipoGRFGTS tipo) => tipo != TipoGRFGTS.Nenhum && tipo != TipoGRFGTS.Eventos;

        public bool TemFiliais() => Filiais.Length > 0;

        public ushort[] GetFiliais() => Filiais;

        public void SetFiliais(ushort[] filiais) => Filiais = filiais ?? new ushort[0];

        public bool TemFuncionarios() => Funcionarios.Length > 0;

        public uint[] GetFuncionarios() => Funcionarios;

        /// <summary>The employees; one alone is the slip's own employee too.</summary>
        public void SetFuncionarios(uint[] funcionarios)
        {
            Funcionarios = funcionarios ?? new uint[0];
            IdFuncionario = Funcionarios.Length == 1 ? Funcionarios[0] : 0;
        }

        public bool TemEventos() => Eventos.Any(e => e > ChaveEventoeSocial.MinValue);

        public ChaveEventoeSocial[] GetEventos() => Eventos.Where(e => e > ChaveEventoeSocial.MinValue).ToArray();

        /// <summary>The termination events; one alone is the slip's own event too.</summary>
        public void SetEventos(ChaveEventoeSocial[] eventos)
        {
            Eventos = eventos ?? new ChaveEventoeSocial[0];
            Evento = Eventos.Length == 1 ? Eventos[0] : ChaveEventoeSocial.MinValue;
        }

        /// <summary>A new request of this one's data, of the kind given (a termination slip split from it).</summary>
        public GRFGTS GeraGRFGTS(TipoGuiaFGTS tipo)
        {
            var nova = (GRFGTS) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this), GetType());
            nova.Id = 0;
            nova.Codigo = ChaveComposta.MinValue;
            nova.Tipo = tipo;
            nova.SetFuncionarios(new uint[0]);
            nova.SetEventos(new ChaveEventoeSocial[0]);
            return nova;
        }

        /// <summary>A new issue of the slip of a processed request.</summary>
        public static GRFGTSEmissao GeraEmissao(GRFGTS origem)
        {
            var emissao = (GRFGTSEmissao) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(origem), typeof(GRFGTSEmissao));
            emissao.Id = 0;
            emissao.Codigo = ChaveComposta.MinValue;
            emissao.Tipo = TipoGuiaFGTS.Emissao;
            emissao.Solicitacao = origem.Codigo;
            emissao.DataGeracao = DateTimeHelper.NoweSocial;
            emissao.DataEnvio = DateTime.MinValue;
            emissao.NumeroProtocolo = null;
            emissao.StatusEnvio = StatusFGTSEnvio.NaoEnviar;
            emissao.StatusConsulta = StatusFGTSConsulta.NaoConsultado;
            return emissao;
        }

        /// <summary>Two records are one slip where they have the same kind and the same stored id.</summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is GRFGTS outra && outra.GetType() == GetType() && Id != 0 && outra.Id == Id);

        public override int GetHashCode() => Id;
    }
}
