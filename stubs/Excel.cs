// Stand-in for Excel (Microsoft.Office.Interop.Excel), which is not on these machines:
// only what CalendarPrint calls. A worksheet keeps its cells in memory so they can be read back.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;

    public enum XlWindowView { xlPageLayoutView = 3 }

    public enum XlPageOrientation { xlLandscape = 2 }

    public class Application
    {
        public Workbook ActiveWorkbook { get; } = new Workbook();
        public Window ActiveWindow { get; } = new Window();
    }

    public class Workbook
    {
        public object ActiveSheet { get; } = new Worksheet();
    }

    public class Window
    {
        public XlWindowView View { get; set; }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range(new Dictionary<(int, int), Range>());
        public PageSetup PageSetup { get; } = new PageSetup();

        /// <summary>
        /// A range got by address here is detached: values set on it are not kept on the sheet and
        /// indexing it throws, unlike Excel, where it refers to those sheet cells.
        /// </summary>
        public Range Range(string address) => new Range(null);
    }

    public class PageSetup
    {
        public string LeftHeader, CenterHeader, RightHeader, LeftFooter, CenterFooter, RightFooter;
        public XlPageOrientation Orientation;
    }

    public class Range : DynamicObject
    {
        private readonly Dictionary<(int, int), Range> cells;

        public Range(Dictionary<(int, int), Range> cells)
        {
            this.cells = cells;
        }

        public object Value, HorizontalAlignment, VerticalAlignment, RowHeight, ColumnWidth;
        public Font Font { get; } = new Font();
        public Borders Borders { get; } = new Borders();
        public Range Columns => this;
        public Range Rows => this;

        // a cell's Columns[1] and Rows[1] are the cell itself
        public Range this[int index] => this;

        public object this[int row, int column]
        {
            get
            {
                Range cell;
                if (!cells.TryGetValue((row, column), out cell))
                    cells[(row, column)] = cell = new Range(null);
                return cell;
            }
            set { ((Range)this[row, column]).Value = value; }
        }

        public void Select() { }
        /// <summary>
        /// Merge leaves the cells separate here, unlike Excel, which joins them into one cell.
        /// </summary>
        public void Merge() { }
        public void Clear() => cells.Clear();

        // Excel takes both Borders(4) and Borders[4]
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Borders[args[0]];
            return binder.Name == "Borders";
        }
    }

    public class Font
    {
        public object Size, Color, Bold;
    }

    public class Borders
    {
        private readonly Dictionary<int, Border> edges = new Dictionary<int, Border>();

        public Border this[object index]
        {
            get
            {
                Border edge;
                int edgeIndex = Convert.ToInt32(index);
                if (!edges.TryGetValue(edgeIndex, out edge))
                    edges[edgeIndex] = edge = new Border();
                return edge;
            }
        }
    }

    public class Border
    {
        public object Weight;
    }
}
