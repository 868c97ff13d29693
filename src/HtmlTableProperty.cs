namespace HtmlEditor
{
    /// <summary>
    /// What the table dialog asks for a new table
    /// </summary>
    public class HtmlTableProperty
    {
        public int TableRows;
        public int TableColumns;
        public string CaptionText;
        public int CellSpacing;
        public int CellPadding;
        public int BorderSize;
        public string TableAlignment;
        public string TableWidth;
    }
}
