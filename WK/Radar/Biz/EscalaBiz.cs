namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's shift rotations, and the schedule each team works on each day.</summary>
    public class EscalaBiz : RadarBiz
    {
        public EscalaBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<Escala> Busca()
        {
            return Lista<Escala>().OrderBy(e => e.CodEscala).ToList();
        }

        public Escala Le(int id) => Le<Escala>(id);

        /// <summary>Stores the rotation (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Escala escala)
        {
            if (escala.CodEscala == 0)
                throw new WKConsistenciaException("O código da escala deve ser informado.");
            if (string.IsNullOrWhiteSpace(escala.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");

            var registro = escala;
            if (Lista<Escala>().Any(e => e.CodEscala == registro.CodEscala && e.Id != registro.Id))
                throw new WKConsistenciaException(string.Format("Já existe uma escala com o código {0}.", registro.CodEscala));

            if (registro.Id == 0)
                registro.Id = NovoId<Escala>();
            Grava(registro.Id, registro);
            escala = Le(registro.Id);
        }

        public void Exclui(int id) => Exclui<Escala>(id);

        /// <summary>
        /// The team's schedule on each day from inicio to termino, both included, in date order: the
        /// day of the team's cycle counted from the rotation's DataInicial. None for a team without
        /// schedules.
        /// </summary>
        public Escala.HorarioEscala[] BuscaHorarios(Escala escala, TipoTurma tipoTurma, DateTime inicio, DateTime termino)
        {
            var turma = escala.GetTurmasEscala().FirstOrDefault(t => t.TipoTurma == tipoTurma);
            var horarios = new List<Escala.HorarioEscala>();
            if (turma == null || turma.Horarios.Count == 0)
                return horarios.ToArray();

            int ciclo = turma.Horarios.Count;
            for (DateTime dia = inicio.Date; dia <= termino.Date; dia = dia.AddDays(1))
            {
                int dias = (dia - escala.DataInicial.Date).Days;
                horarios.Add(turma.Horarios[(dias % ciclo + ciclo) % ciclo]);
            }
            return horarios.ToArray();
        }
    }
}
