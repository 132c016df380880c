namespace WK.Radar.eSocial.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The company's eSocial records of one environment, each with its events.</summary>
    public class RegistroeSocialBiz : RadarBiz
    {
        public RegistroeSocialBiz(Empresa empresa, TipoIdentificacaoAmbiente ambiente) : base(empresa)
        {
            Ambiente = ambiente;
        }

        public RegistroeSocialBiz(Empresa empresa) : this(empresa, TipoIdentificacaoAmbiente.Producao)
        {
        }

        public TipoIdentificacaoAmbiente Ambiente { get; private set; }

        public TipoIdentificacaoAmbiente TipoAmbiente { get => Ambiente; set => Ambiente = value; }

        /// <summary>The records of the environment of the filter's types.</summary>
        public IEnumerable<RegistroeSocial> BuscaRegistros(RegistroeSocialFiltro filtro)
        {
            var registros = Lista<RegistroeSocial>().Where(r => r.Ambiente == Ambiente && filtro.GetTiposRegistros().Contains(r.Tipo)).ToList();
            foreach (var registro in registros)
                foreach (var evento in registro.Eventos)
                {
                    evento.Tipo = registro.Tipo;
                    evento.IdRegistro = registro.Id;
                    evento.IdFilial = registro.IdFilial;
                }
            return registros;
        }

        /// <summary>The events the companies (by name or code) still have to generate.</summary>
        public IEnumerable<PendenciaeSocial> BuscaPendentes(string[] empresas) =>
            RadarInstance.GetEmpresas().Where(e => empresas.Contains(e.Nome) || empresas.Contains(e.Codigo.ToString()))
                .SelectMany(e => Repositorio.Lista<PendenciaeSocial>(e.Id)).ToList();

        /// <summary>Writes the events' status and receipt back into their records.</summary>
        public void AtualizaEventos(IEnumerable<EventoeSocial> eventos)
        {
            foreach (var porRegistro in eventos.GroupBy(e => e.IdRegistro))
            {
                var registro = Le<RegistroeSocial>(porRegistro.Key);
                if (registro == null)
                    continue;
                foreach (var evento in porRegistro)
                {
                    var gravado = registro.Eventos.FirstOrDefault(e => e.Id == evento.Id);
                    if (gravado == null)
                        continue;
                    gravado.Status = evento.Status;
                    gravado.NroRecibo = evento.NroRecibo;
                }
                Grava(registro.Id, registro);
            }
        }

        /// <summary>The events of the records of the eSocial code (the employee's code and the record's key are not needed to find them here).</summary>
        public IEnumerable<DetalheEventoeSocial> GetDetalhesEventos(string codigoeSocial) => GetDetalhesEventos(codigoeSocial, null, null);

        public IEnumerable<DetalheEventoeSocial> GetDetalhesEventos(string codigoeSocial, string codigoFuncionarioeSocial, object chave) =>
            Lista<RegistroeSocial>().Where(r => r.Ambiente == Ambiente && r.CodigoeSocial == codigoeSocial).SelectMany(r => r.Eventos)
                .Select(e => new DetalheEventoeSocial { Evento = e, Ativo = e.OperacaoeSocial != TipoOperacaoEvento.Exclusao, Efetivo = e.Status == StatusEventoeSocial.Processado }).ToList();

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => Ambiente = ambiente;

        /// <summary>The record that holds the event of the key.</summary>
        public RegistroeSocial Le(ChaveEventoeSocial chave) => chave == null ? null : Le<RegistroeSocial>(chave.IdRegistro);

        public RegistroeSocial Busca(TipoRegistroeSocial tipo, int idFilial) =>
            Lista<RegistroeSocial>().FirstOrDefault(r => r.Tipo == tipo && r.IdFilial == idFilial && r.Ambiente == Ambiente);

        /// <summary>Stores the record; a new record and its new events get the next ids.</summary>
        public void Grava(ref RegistroeSocial registro)
        {
            if (registro.Id == 0)
                registro.Id = NovoId<RegistroeSocial>();
            registro.Empresa = EmpresaId;
            registro.Ambiente = Ambiente;
            foreach (var evento in registro.Eventos)
            {
                if (evento.Id == 0)
                    evento.Id = registro.Eventos.Max(e => e.Id) + 1;
                if (evento.DataGeracao == default(DateTime))
                    evento.DataGeracao = DateTime.Now;
                evento.IdRegistro = registro.Id;
                evento.IdFilial = registro.IdFilial;
            }
            Grava(registro.Id, registro);
        }
    }
}
