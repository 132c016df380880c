/*
 * Manages occupational health certificates. Saving a collective certificate writes or updates one
 * individual certificate per employee and keeps a map from each employee to that certificate's id.
 * Searches filter the stored lists by month range, codes and employees. Deleting an individual
 * certificate first consults the eSocial registry. GravaRegistroseSocial adds a generated S-2220
 * event to the certificate's eSocial record for the current environment.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.eSocial;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The occupational health certificates: individual ones (ASOEmpregado) and collective ones (ASO), which save one individual certificate per employee.</summary>
    public class ASOBiz : RadarBiz
    {
        public ASOBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// The month range is inclusive at both ends, and an empty code list lets every code
        /// through.
        /// </summary>
        private static bool NoFiltro(ASO a, ASOFiltro filtro) =>
            a.MesAno.CompareTo(filtro.MesAnoInicial) >= 0 && a.MesAno.CompareTo(filtro.MesAnoFinal) <= 0
            && (filtro.Codigos.Count == 0 || filtro.Codigos.Contains(a.Codigo));

        public ASOEmpregado[] Busca() => Lista<ASOEmpregado>().ToArray();

        /// <summary>
        /// An empty employee list and an IdFuncionario of 0 each switch off their own test, and
        /// when both are set they narrow the result together.
        /// </summary>
        public ASOEmpregado[] Busca(ASOFiltro filtro) =>
            Lista<ASOEmpregado>().Where(a => NoFiltro(a, filtro) && (filtro.Funcionarios.Count == 0 || filtro.Funcionarios.Contains(a.IdFuncionario))
                                             && (filtro.IdFuncionario == 0 || a.IdFuncionario == filtro.IdFuncionario)).ToArray();

        /// <summary>
        /// The type test drops individual certificates, which are a subtype of ASO, from the list.
        /// </summary>
        public ASO[] BuscaColetivos(ASOFiltro filtro) => Lista<ASO>().Where(a => !(a is ASOEmpregado) && NoFiltro(a, filtro)).ToArray();

        public ASO LeColetivo(MesAno mesAno, uint id)
        {
            var aso = Le<ASO>((int) id);
            // A certificate stored under another month gives null, as does an id with no
            // certificate.
            return aso != null && aso.MesAno.Equals(mesAno) ? aso : null;
        }

        /// <summary>
        /// An unsaved certificate (id 0) never matches a stored one.
        /// </summary>
        public ASOEmpregado Existe(ASOEmpregado atestado) => atestado.Id == 0 ? null : Le<ASOEmpregado>(atestado.Id);

        public void Grava(ref ASOEmpregado atestado)
        {
            if (atestado.Id == 0)
                atestado.Id = NovoId<ASOEmpregado>();
            Grava(atestado.Id, atestado);
            atestado = Le<ASOEmpregado>(atestado.Id);
        }

        /// <summary>Saves the collective certificate and one individual certificate for each of its employees.</summary>
        public void Grava(ref ASO coletivo)
        {
            if (coletivo.Id == 0)
                coletivo.Id = NovoId<ASO>();
            // Individuais is changed in place and stored with the collective record below.
            var individuais = coletivo.Individuais;
            foreach (var atestado in coletivo.GetAtestados())
            {
                var existente = Existe(atestado);
                var gravar = atestado;
                // An existing certificate keeps its other fields and takes only these ten from the
                // collective one, so the edits reach it without overwriting the rest.
                if (existente != null)
                {
                    existente.Data = atestado.Data;
                    existente.Tipo = atestado.Tipo;
                    existente.Exames = atestado.Exames;
                    existente.Validade = atestado.Validade;
                    existente.Resultado = atestado.Resultado;
                    existente.Medico = atestado.Medico;
                    existente.CRMMedico = atestado.CRMMedico;
                    existente.UF = atestado.UF;
                    existente.IdCoordenador = atestado.IdCoordenador;
                    existente.AgentesNocivos = atestado.AgentesNocivos;
                    gravar = existente;
                }
                // This goes through the individual Grava, which gives new certificates an id and
                // replaces gravar with the stored copy.
                Grava(ref gravar);
                // The employee is mapped to the id of the individual certificate just saved,
                // whether new or updated.
                individuais[gravar.IdFuncionario] = gravar.Id;
            }
            var exames = coletivo.Exames;
            // Employees that no exam lists any more leave the map. ToList snapshots the keys, so
            // removing entries does not disturb the loop.
            foreach (var f in individuais.Keys.Where(f => !exames.Any(e => e.Funcionarios.Contains(f))).ToList())
                individuais.Remove(f);
            Grava(coletivo.Id, coletivo);
            // The ref is replaced by the stored copy read back.
            coletivo = Le<ASO>(coletivo.Id);
        }

        /// <summary>Deletes the certificate; one with eSocial events stays, marked deleted.</summary>
        public void Exclui(ASOEmpregado atestado)
        {
            // Events are looked up by the certificate's eSocial code, the employee's eSocial code
            // and the certificate's Codigo.
            bool temEventos = new WK.Radar.eSocial.Biz.RegistroeSocialBiz(Empresa)
                .GetDetalhesEventos(ASO.GetCodigoeSocial(atestado.Id), Funcionario.GetCodigoeSocial(atestado.IdFuncionario), atestado.Codigo).Any();
            if (temEventos)
            {
                atestado.Excluido = true;
                // The certificate is marked deleted and stored again instead of being removed.
                Grava(atestado.Id, atestado);
            }
            else
                Exclui<ASOEmpregado>(atestado.Id);
        }

        public void ExcluiColetivo(ASO coletivo) => Exclui<ASO>(coletivo.Id);

        /// <summary>Records the certificate's S-2220 as pending (generated, waiting for a batch); one generated earlier and not sent yet is replaced.</summary>
        public void GravaRegistroseSocial(ASOEmpregado atestado)
        {
            var biz = new WK.Radar.eSocial.Biz.RegistroeSocialBiz(Empresa);
            var funcionario = new FuncionarioBiz(Empresa).Le(atestado.IdFuncionario);
            var codigo = ASO.GetCodigoeSocial(atestado.Id);
            // There is one record per environment and certificate code. A new record takes the
            // employee's branch, or 0 when the employee is not found.
            var registro = Lista<RegistroeSocial>().FirstOrDefault(r => r.Ambiente == biz.Ambiente && r.CodigoeSocial == codigo)
                           ?? new RegistroeSocial { Tipo = TipoRegistroeSocial.S2220, IdFilial = funcionario == null ? 0 : (int) funcionario.IdFilial, CodigoeSocial = codigo };
            // Status is compared by its enum order, so every status up to and including Confirmado
            // counts as replaceable.
            registro.Eventos.RemoveAll(e => e.Status <= StatusEventoeSocial.Confirmado);
            // The new event's id is the certificate's Codigo as text, and its period is the
            // certificate's month.
            registro.Eventos.Add(new EventoeSocial
            {
                Tipo = TipoRegistroeSocial.S2220,
                Periodo = atestado.MesAno,
                OperacaoeSocial = TipoOperacaoEvento.Inclusao,
                Status = StatusEventoeSocial.Gerado,
                IDEvento = atestado.Codigo.ToString()
            });
            // The record is saved through the eSocial registry's own Grava.
            biz.Grava(ref registro);
        }
    }
}
