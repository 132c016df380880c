namespace WK.Radar.eSocial.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The company's eSocial records of one environment, each with its events.</summary>
    public class RegistroeSocialBiz : RadarBiz
    {
        public RegistroeSocialBiz(Empresa empresa, TipoIdentificacaoAmbiente ambiente) : base(empresa)
        {
            Ambiente = ambiente;
        }

        public TipoIdentificacaoAmbiente Ambiente { get; }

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
