namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// An occupational health certificate (ASO). As itself it is a collective one: its exams each name
    /// the employees who took them, and it stands for one individual certificate (ASOEmpregado) each.
    /// </summary>
    public class ASO : IComparable
    {
        public int Id { get; set; }

        public DateTime Data { get; set; }

        public TipoAtestadoExame Tipo { get; set; }

        public bool Excluido { get; set; }

        public ushort IdCoordenador { get; set; }

        public DateTime Validade { get; set; }

        public TipoResultadoAtestadoExame Resultado { get; set; }

        public string Medico { get; set; }

        public string CRMMedico { get; set; }

        public string UF { get; set; }

        public List<int> AgentesNocivos { get; set; } = new List<int>();

        public List<ExameEmpregado> Exames { get; set; } = new List<ExameEmpregado>();

        /// <summary>The individual certificates saved for the collective one, by employee.</summary>
        public Dictionary<uint, int> Individuais { get; set; } = new Dictionary<uint, int>();

        [JsonIgnore]
        public MesAno MesAno => new MesAno(Data);

        /// <summary>"MMAA-PPPPPP": the month and the certificate's number.</summary>
        [JsonIgnore]
        public ChaveComposta Codigo => new ChaveComposta(MesAno, (uint) Id);

        public static string GetCodigoeSocial(int id) => "ASO" + id.ToString("000000");

        public bool TemExame(uint idExame) => Exames.Any(x => x.Id == idExame);

        public bool TemAtestados() => Exames.Any(x => x.Funcionarios.Count > 0);

        public void RemoveIndividual(uint idFuncionario)
        {
            foreach (var exame in Exames)
                exame.Funcionarios.Remove(idFuncionario);
            Individuais.Remove(idFuncionario);
        }

        /// <summary>The individual certificates of the employees of one exam.</summary>
        public List<ASOEmpregado> GetAtestados(uint idExame) =>
            GetAtestados().Where(x => Exames.Any(e => e.Id == idExame && e.Funcionarios.Contains(x.IdFuncionario))).ToList();

        /// <summary>One individual certificate for each employee, with the exams that employee took.</summary>
        public List<ASOEmpregado> GetAtestados() =>
            Exames.SelectMany(e => e.Funcionarios).Distinct().Select(f => new ASOEmpregado
            {
                Id = Individuais.TryGetValue(f, out var id) ? id : 0,
                IdColetivo = (uint) Id,
                IdFuncionario = f,
                Data = Data,
                Tipo = Tipo,
                Validade = Validade,
                Resultado = Resultado,
                Medico = Medico,
                CRMMedico = CRMMedico,
                UF = UF,
                IdCoordenador = IdCoordenador,
                AgentesNocivos = AgentesNocivos,
                Exames = Exames.Where(e => e.Funcionarios.Contains(f)).Select(e => new ExameEmpregado { Id = e.Id, Obrigatorio = e.Obrigatorio, Data = e.Data, Validade = e.Validade, IdProcedimento = e.IdProcedimento }).ToList(),
            }).ToList();

        /// <summary>Whether an individual certificate edited away from its group (other employee, date or type) leaves it.</summary>
        public bool DeveRemoverColetivo(ASO inicial)
        {
            var a = this as ASOEmpregado;
            var b = inicial as ASOEmpregado;
            return a != null && b != null && b.IdColetivo != 0 && (a.IdFuncionario != b.IdFuncionario || a.Data != b.Data || a.Tipo != b.Tipo);
        }

        public int CompareTo(object obj)
        {
            var outro = obj as ASO;
            if (outro == null)
                return 1;
            int c = Data.CompareTo(outro.Data);
            return c != 0 ? c : Id.CompareTo(outro.Id);
        }
    }
}
