/*
 * Edits an IncidenciasExcedente filter made of branch, union, department, cost centre, role and
 * employee selections. SetIncidencias pushes an existing object into the multi-selection text
 * boxes, and GetIncidencia reads the boxes back into a new object. While any employee is selected,
 * the employee-change handler clears and disables the other five filters, and it enables them
 * again once the employee selection is empty. SetFormValidator adds the employee box's custom
 * validator to a host FormValidator, so the host form's validation includes this control.
 */
#region Includes

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

#endregion Includes

namespace PNExcedente
{
    public partial class IncidenciasExcedenteUserControl : UserControl
    {
        #region Propriedades Constructor

        public IncidenciasExcedenteUserControl()
        {
            InitializeComponent();
        }

        #endregion Propriedades Constructor

        #region Metodos Publicos

        /// <summary>
        /// Seta e carrega os valores no control de acordo com o objeto passado pra ele.
        /// </summary>
        public void SetIncidencias(IncidenciasExcedente incidenciasExcedente)
        {
            // Employees are passed as a whole array to Selecionados, while the other filters
            // receive id lists through SetIdsSelecionados; a null Empregados list makes ToArray
            // throw.
            funcionarioTextBoxSelecaoMultipla.Selecionados = incidenciasExcedente.Empregados.ToArray();
            filialTextBoxSelecaoMultipla.SetIdsSelecionados(incidenciasExcedente.Filiais);
            sindicatoTextBoxSelecaoMultipla.SetIdsSelecionados(incidenciasExcedente.Sindicatos);
            departamentoTextBoxSelecaoMultipla.SetIdsSelecionados(incidenciasExcedente.Departamentos);
            centroCustoTextBoxSelecaoMultipla.SetIdsSelecionados(incidenciasExcedente.CentrosCusto);
            cargoTextBoxSelecaoMultipla.SetIdsSelecionados(incidenciasExcedente.Cargos);
        }

        /// <summary>
        /// Adiciona o validador de empregados ao formulario
        /// </summary>
        public void SetFormValidator(FormValidator formValidator)
        {
            // The validator is created in InitializeComponent and bound to the employee box; it
            // only runs after this adds it to the host's list.
            formValidator.Validators.Add(funcionariosSelecionadosCustomValidator);
        }

        /// <summary>
        /// Retorna incidencia de ponto excedente previamente configurado.
        /// </summary>
        public IncidenciasExcedente GetIncidencia()
        {
            var incidenciasExcedente = new IncidenciasExcedente();


            incidenciasExcedente.Filiais = filialTextBoxSelecaoMultipla.GetIdsSelecionados<ushort>().ToList();
            // Sindicatos is assigned only when at least one union is selected, so an empty
            // selection leaves the default value of a fresh IncidenciasExcedente. The other lists
            // are always overwritten, possibly with an empty list.
            if (sindicatoTextBoxSelecaoMultipla.GetIdsSelecionados<ushort>().Any())
            {
                incidenciasExcedente.Sindicatos = sindicatoTextBoxSelecaoMultipla.GetIdsSelecionados<ushort>().ToList();
            }
            incidenciasExcedente.Departamentos = departamentoTextBoxSelecaoMultipla.GetIdsSelecionados<ushort>().ToList();
            incidenciasExcedente.CentrosCusto = centroCustoTextBoxSelecaoMultipla.GetIdsSelecionados<ushort>().ToList();
            // Employees are read through a different getter than the Selecionados property that
            // SetIncidencias writes.
            incidenciasExcedente.Empregados = funcionarioTextBoxSelecaoMultipla.GetSelecionadosConsiderandoFiliaisInativas().ToList();
            incidenciasExcedente.Cargos = cargoTextBoxSelecaoMultipla.GetIdsSelecionados<ushort>().ToList();

            return incidenciasExcedente;
        }

        #endregion Metodos Publicos

        #region Eventos

        private void funcionarioTextBoxSelecaoMultipla_RegistroChanged(object sender, EventArgs e)
        {
            // Filters are enabled only when no employee is chosen. For example, picking one
            // employee sets this to false, which clears and disables all five other filters.
            var habilitaFiltrosAdicionais = !funcionarioTextBoxSelecaoMultipla.Selecionados.Any(); 

            if(!habilitaFiltrosAdicionais)
            {
                // The lists are cleared before the boxes are disabled, so GetIncidencia does not
                // return hidden filter ids together with explicit employees.
                departamentoTextBoxSelecaoMultipla.SetIdsSelecionados(new List<ushort>());
                centroCustoTextBoxSelecaoMultipla.SetIdsSelecionados(new List<ushort>());
                sindicatoTextBoxSelecaoMultipla.SetIdsSelecionados(new List<ushort>());
                filialTextBoxSelecaoMultipla.SetIdsSelecionados(new List<ushort>());
                cargoTextBoxSelecaoMultipla.SetIdsSelecionados(new List<ushort>());
            }

            // Each filter box is toggled together with its description label.
            departamentoTextBoxSelecaoMultipla.Enabled = habilitaFiltrosAdicionais;
            departamentosLabel.Visible = habilitaFiltrosAdicionais;
            centroCustoTextBoxSelecaoMultipla.Enabled = habilitaFiltrosAdicionais;
            centrosCustoLabel.Visible = habilitaFiltrosAdicionais;
            sindicatoTextBoxSelecaoMultipla.Enabled = habilitaFiltrosAdicionais;
            sindicatoLabel.Visible = habilitaFiltrosAdicionais;
            filialTextBoxSelecaoMultipla.Enabled = habilitaFiltrosAdicionais;
            filialLabel.Visible = habilitaFiltrosAdicionais;
            cargoTextBoxSelecaoMultipla.Enabled = habilitaFiltrosAdicionais;
            cargoLabel.Visible = habilitaFiltrosAdicionais;

        }

        #endregion Eventos
    }
}
