namespace WK.Windows.Forms
{
    using System.ComponentModel;

    /// <summary>A column of a WKGrid: its header, width and, optionally, the property it shows.</summary>
    [ToolboxItem(false)]
    public class WKGridColumn : Component
    {
        public string Text { get; set; }

        public string MappingName { get; set; }

        public int DefaultWidth { get; set; } = 100;

        public bool Visible { get; set; } = true;

        /// <summary>Whether the column shows before the program shows or hides it.</summary>
        public bool DefaultVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        public Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment HorizontalAlignment { get; set; }
    }
}
