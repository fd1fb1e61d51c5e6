/*
 * Each test builds a fresh Excel and loads the add-in into it through a service container, then
 * acts as a user: MakeCalendar sets Form1's picker to a month and presses its button, and the
 * sheet is read back. The ribbon test clicks the ribbon button, whose ShowDialog blocks, so an
 * Application.Idle handler finds and closes the form to let the click return.
 */
namespace CalendarPrint.Tests
{
    using System;
    using System.ComponentModel.Design;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Tools.Ribbon;
    using Xunit;
    using Excel = Microsoft.Office.Interop.Excel;

    public class CalendarTests
    {
        private readonly Excel.Application excel = new Excel.Application();
        private readonly RibbonManager ribbon;

        // Excel loads the add-in
        public CalendarTests()
        {
            ServiceContainer host = new ServiceContainer();
            host.AddService(typeof(Excel.Application), excel);
            ribbon = (RibbonManager)new ThisAddIn(new ApplicationFactory(), host).Load();
        }

        private dynamic Sheet => excel.ActiveWorkbook.ActiveSheet;

        // the user picks a date in Form1 and presses its button
        private static void MakeCalendar(int year, int month)
        {
            using (Form1 form = new Form1())
            {
                // Show rather than ShowDialog, so this method keeps running and can set the
                // controls itself.
                form.Show();
                form.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(year, month, 14);
                form.Controls.OfType<Button>().Single().PerformClick();
            }
        }

        [Fact]
        public void RibbonButtonOpensForm1()
        {
            Form1 opened = null;
            EventHandler closeForm = null;
            closeForm = (sender, e) =>
            {
                // Removed first so it fires once, on the first idle of the dialog's message loop.
                Application.Idle -= closeForm;
                opened = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                opened?.Close();
            };
            Application.Idle += closeForm;
            RibbonButton button = ribbon.Buttons.Single();
            button.PerformClick();
            Assert.Equal("Каляндар", button.Label);
            Assert.NotNull(opened);
        }

        [Fact]
        public void PickedMonthIsWrittenOnTheSheet()
        {
            MakeCalendar(2026, 3);
            Assert.Equal(2026, Sheet.Cells[1, 2].Value);
            Assert.Equal("Сакавік", Sheet.Cells[1, 7].Value);
            Assert.Equal("Нядзеля", Sheet.Cells[3, 8].Value);
            // March 2026 starts on a Sunday, column 8, so 2 is the next Monday in column 2, and
            // 31, a Tuesday, lands in row 9.
            Assert.Equal(1, Sheet.Cells[4, 8].Value);
            Assert.Equal(2, Sheet.Cells[5, 2].Value);
            Assert.Equal(31, Sheet.Cells[9, 3].Value);
            Assert.Equal(Excel.XlWindowView.xlPageLayoutView, excel.ActiveWindow.View);
            Assert.Equal(Excel.XlPageOrientation.xlLandscape, Sheet.PageSetup.Orientation);
        }

        [Fact]
        public void NextMonthStartsOnItsWeekdayReplacesTheLastAndMarksSundays()
        {
            MakeCalendar(2026, 3);
            MakeCalendar(2026, 12);
            // December 2026 starts on a Tuesday, column 3, and ends five rows down on Thursday the
            // 31st, column 5.
            Assert.Equal(1, Sheet.Cells[4, 3].Value);
            Assert.Equal(31, Sheet.Cells[8, 5].Value);
            Assert.Null(Sheet.Cells[9, 3].Value);
            Assert.Equal(-16776961, Sheet.Cells[4, 8].Font.Color);
            Assert.Null(Sheet.Cells[4, 7].Font.Color);
        }
    }
}
