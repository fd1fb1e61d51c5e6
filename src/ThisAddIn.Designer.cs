namespace CalendarPrint
{
    public sealed partial class ThisAddIn
    {
        public ThisAddIn(global::Microsoft.Office.Tools.Excel.ApplicationFactory factory, global::System.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            Globals.Factory = factory;
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn;
        internal static global::Microsoft.Office.Tools.Excel.ApplicationFactory Factory;
    }
}
