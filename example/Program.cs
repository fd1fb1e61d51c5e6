/*
 * Runs the add-in the way Excel would, against the in-memory sheet: registers an Excel application
 * in a service container, loads ThisAddIn with it, clicks the only ribbon button, then prints the
 * active sheet's first nine rows by eight columns, its window view, orientation and centre footer,
 * and unloads.
 */
namespace CalendarPrint.Example
{
    using System;
    using System.ComponentModel.Design;
    using System.Linq;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Tools.Ribbon;
    using Excel = Microsoft.Office.Interop.Excel;

    // plays Excel's part: loads the add-in, clicks its ribbon button, then prints the sheet
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Excel.Application excel = new Excel.Application();
            ServiceContainer host = new ServiceContainer();
            host.AddService(typeof(Excel.Application), excel);
            ThisAddIn addIn = new ThisAddIn(new ApplicationFactory(), host);
            RibbonManager ribbon = (RibbonManager)addIn.Load();
            // The click opens Form1 with ShowDialog, so Main waits here until the user closes it.
            ribbon.Buttons.Single().PerformClick();

            dynamic sheet = excel.ActiveWorkbook.ActiveSheet;
            // Two spaces match the row-number width of two.
            Console.Write("  ");
            for (char column = 'A'; column <= 'H'; column++)
                Console.Write("{0,-12}", column);
            Console.WriteLine();
            for (int row = 1; row <= 9; row++)
            {
                Console.Write("{0,-2}", row);
                for (int column = 1; column <= 8; column++)
                    Console.Write("{0,-12}", (object)sheet.Cells[row, column].Value);
                Console.WriteLine();
            }
            Console.WriteLine("View: {0}, Orientation: {1}, footer: {2}", excel.ActiveWindow.View, sheet.PageSetup.Orientation, sheet.PageSetup.CenterFooter);
            addIn.Unload();
        }
    }
}
