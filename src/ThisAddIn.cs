namespace CalendarPrint
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Excel = Microsoft.Office.Interop.Excel;
    using Office = Microsoft.Office.Core;
    using Microsoft.Office.Tools.Excel;
    using System.Windows.Forms;

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        public static DateTime thisDate1;
        public string selDateTime;
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        internal Microsoft.Office.Tools.SmartTagCollection VstoSmartTags;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        internal Excel.Application Application;
        
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #region Ribbon(не предусмотрено для элементов Visual Basic)
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            SampleRibbon1 ribbon = new SampleRibbon1();

            Form1.ButtonClicked += ribbon_ButtonClicked;
            CallBackMy.CallbackEventHandler += ReSend;

            return Globals.Factory.GetRibbonFactory().CreateRibbonManager(new Microsoft.Office.Tools.Ribbon.IRibbonExtension[] { ribbon });
        }

        private void ribbon_ButtonClicked()
        {
            thisDate1 = DateTime.Parse(selDateTime);
            GenerateHeadTable(2, 2, thisDate1);
            dynamic wSheet = Application.ActiveWorkbook.ActiveSheet;
            GenerateTable(wSheet, 4, 1, thisDate1);

        }

        public void ReSend(string param)
        {
            selDateTime = param;
        }
        #endregion

        public void GenerateHeadTable(int row, int column, DateTime thisDate2)
        {
            
            dynamic wSheet = Application.ActiveWorkbook.ActiveSheet;
            wSheet.Cells.Select();
            wSheet.Cells.Clear();
            wSheet.Range("A1").Select();
            wSheet.Cells[1, 2] = thisDate2.Year;
            wSheet.Range("B1:C1").Merge();
            wSheet.Range("B1:C1").HorizontalAlignment = 2;
            wSheet.Cells[1, 2].Font.Size = 36;
            wSheet.Cells[1, 2].RowHeight = 40;
            StringMonth(wSheet, thisDate2);
            wSheet.Cells[3, 2] = "Панядзелак";
            wSheet.Cells[3, 3] = "Аўторак";
            wSheet.Cells[3, 4] = "Серада";
            wSheet.Cells[3, 5] = "Чацвер";
            wSheet.Cells[3, 6] = "Пятніца";
            wSheet.Cells[3, 7] = "Субота";
            wSheet.Cells[3, 8] = "Нядзеля";
            wSheet.Range("B3:H3").Borders(Border.Bottom).Weight = 1;
            wSheet.Range("B4:H4").Borders(Border.Left).Weight = 1;
            wSheet.Range("B4:H4").Borders(Border.Right).Weight = 1;
            wSheet.Range("B3:H3").HorizontalAlignment = 3;
            wSheet.Range("B3:H3").VerticalAlignment = 2;
            wSheet.Range("B4:H9").HorizontalAlignment = 2;
            wSheet.Range("B4:H9").VerticalAlignment = 1;
            wSheet.PageSetup.LeftHeader = "";
            wSheet.PageSetup.CenterHeader = "";
            wSheet.PageSetup.RightHeader = "";
            wSheet.PageSetup.LeftFooter = "";
            wSheet.PageSetup.CenterFooter = "&7www.company.example";
            wSheet.PageSetup.RightFooter = "";
            wSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
           
            Application.ActiveWindow.View = Excel.XlWindowView.xlPageLayoutView;

        }
        
        private void GenerateTable(dynamic wSheet, int row, int column, DateTime thisDate2)
        {
            DateTime[] dayArray = GetDaysOfCurrentMonth().ToArray();

            var firstDayInMonth = new DateTime(thisDate2.Year, thisDate2.Month, 1);
            var firstWeekday = (int) firstDayInMonth.DayOfWeek;
            if (firstWeekday == 0)
            {
                column += 7;
            }
            else
                column += firstWeekday;
            for (int i = 0; i < dayArray.Length; i++)
            {
                wSheet.Cells[row, column + i] = dayArray[i].Day;
                MarkCell(wSheet.Cells[row, column + i], dayArray[i]);
                if (Math.IEEERemainder(column + i, 8) == 0)
                {
                    row += 1;
                    column -= 7;
                }
            }
        }

        private static void StringMonth(dynamic wSheet, DateTime thisDate2)
        {
            string monthText = "";

            switch (thisDate2.Month)
            {
                case 1:
                    monthText = "Студзень";
                    break;
                case 2:
                    monthText = "Люты";
                    break;
                case 3:
                    monthText = "Сакавік";
                    break;
                case 4:
                    monthText = "Красавік";
                    break;
                case 5:
                    monthText = "Травень";
                    break;
                case 6:
                    monthText = "Чэрвень";
                    break;
                case 7:
                    monthText = "Ліпень";
                    break;
                case 8:
                    monthText = "Жнівень";
                    break;
                case 9:
                    monthText = "Верасень";
                    break;
                case 10:
                    monthText = "Кастрычнік";
                    break;
                case 11:
                    monthText = "Лістапад";
                    break;
                case 12:
                    monthText = "Снежань";
                    break;
            }
            wSheet.Cells[1, 7] = monthText;
            wSheet.Cells[1, 7].Font.Size = 36;


        }

        private static IEnumerable<DateTime> GetDaysOfCurrentMonth()
        {
            for (var day = new DateTime(thisDate1.Year, thisDate1.Month, 1);
                day.Month == thisDate1.Month; day = day.AddDays(1))
            {
                yield return day;
            }
            
        }

        public static void MarkThin(dynamic border)
        {
            border.Weight = Office.XlBorderWeight.xlThin;
        }

        private void MarkCell(dynamic cell, DateTime day)
        {
            MarkThin(cell.Borders[Border.Top]);
            MarkThin(cell.Borders[Border.Bottom]);
            MarkThin(cell.Borders[Border.Left]);
            MarkThin(cell.Borders[Border.Right]);
            if (day.DayOfWeek == DayOfWeek.Sunday)
            {
                cell.Font.Color = -16776961;
            }
            cell.Columns[1].ColumnWidth = 15;
            cell.Rows[1].RowHeight = 70;
            cell.Font.Size = 36;
            cell.Font.Bold = 1;
        }

        public enum Border
        {
            Left = 1, Right = 2, Top = 3, Bottom = 4
        }

        #region VSTO generated code

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private object missing;

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            this.Application = base.GetHostItem<global::Microsoft.Office.Interop.Excel.Application>(typeof(global::Microsoft.Office.Interop.Excel.Application), "Application");
            global::CalendarPrint.Globals.ThisAddIn = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings() {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData() {
            if ((this.DataHost == null)) {
                return;
            }
            if (this.DataHost.IsCacheInitialized) {
                this.DataHost.FillCachedData(this);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData() {
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData() {
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName) {
            this.DataHost.StartCaching(this, MemberName);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string MemberName) {
            this.DataHost.StopCaching(this, MemberName);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName) {
            return this.DataHost.IsCached(this, MemberName);
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization() {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
            this.VstoSmartTags.BeginInit();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization() {
            this.VstoSmartTags.EndInit();
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls() {
            this.CustomTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            this.VstoSmartTags = Globals.Factory.CreateSmartTagCollection(null, null, "VstoSmartTags", "VstoSmartTags", this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents() {
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName) {
            return this.DataHost.NeedsFill(this, MemberName);
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown() {
            this.VstoSmartTags.Dispose();
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
        
        #endregion
    }
}
