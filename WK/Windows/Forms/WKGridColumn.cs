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

        /// <summary>The column is kept hidden (its owner hides it in the grid).</summary>
        public bool AlwaysInvisible { get; set; }

        public WKGridColumn()
        {
        }

        public WKGridColumn(string text, int defaultWidth, string mappingName)
        {
            Text = text;
            DefaultWidth = defaultWidth;
            MappingName = mappingName;
        }

        /// <summary>Kept at its place when the columns scroll.</summary>
        public bool FixedPosition { get; set; }

        public int MaximumWidth { get; set; }

        public int MinimumWidth { get; set; }

        /// <summary>Whether the column shows before the program shows or hides it.</summary>
        public bool DefaultVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        public Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>How the column's values are ordered.</summary>
        public System.Collections.IComparer Comparer { get; set; }
    }
}
