namespace WK.Windows.Forms
{
    /// <summary>The step of an item list's editing that the Acao event reports.</summary>
    public enum TipoAcaoItensEditor
    {
        /// <summary>An item was selected, or a new line begun (OnInclusao): show it in the fields.</summary>
        Editando,

        /// <summary>Fill the line under edit (the new one, or a copy of the selected one) from the fields.</summary>
        EditandoFormCarregado,

        /// <summary>Add the filled item to the list.</summary>
        Incluindo,

        /// <summary>Put the filled item in place of the item at ItemIndex.</summary>
        Alterando,

        /// <summary>Remove the item at ItemIndex.</summary>
        Removendo,

        /// <summary>An item is shown for editing (a selected row, or a blank one on inclusion); EstaMostrandoRegistro holds meanwhile.</summary>
        RegistroMostrando,

        /// <summary>The form fills the item from its fields, before Inclusao or Alteracao.</summary>
        RetornandoDado,

        Inclusao,

        Alteracao,

        Remocao,

        /// <summary>The same steps under the names some item lists use.</summary>
        Mostrar = Editando,
        Recuperar = EditandoFormCarregado,
        Incluir = Incluindo,
        Alterar = Alterando,
        Remover = Removendo,
        /// <summary>Editando, as the groups of items spell it.</summary>
        Mostra = Editando,
        /// <summary>EditandoFormCarregado, as the groups of items spell it.</summary>
        Valida = EditandoFormCarregado,
        /// <summary>Incluindo, as the groups of items spell it.</summary>
        Adiciona = Incluindo,
        /// <summary>Alterando, as the groups of items spell it.</summary>
        Altera = Alterando,
        /// <summary>Removendo, as the groups of items spell it.</summary>
        Remove = Removendo,
    }
}
