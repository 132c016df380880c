namespace WK.Windows.Forms
{
    using System;

    public class ItensEditorEventArgs : EventArgs
    {
        public ItensEditorEventArgs(TipoAcaoItensEditor acao, object objetoEmEdicao, int itemIndex, object controleOrigem)
        {
            Acao = acao;
            ObjetoEmEdicao = objetoEmEdicao;
            ItemIndex = itemIndex;
            ControleOrigem = controleOrigem;
        }

        public TipoAcaoItensEditor Acao { get; }

        public object ObjetoEmEdicao { get; }

        public int ItemIndex { get; }

        /// <summary>Whether the editor was adding (no item selected) when the step began.</summary>
        public bool EmInclusao => ItemIndex < 0;

        /// <summary>The grid or button that started the step.</summary>
        public object ControleOrigem { get; }
    }
}
