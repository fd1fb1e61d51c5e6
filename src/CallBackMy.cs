namespace CalendarPrint
{
    // hands the date picked in Form1 to ThisAddIn
    public static class CallBackMy
    {
        public delegate void CallbackEvent(string selDateTime);

        public static CallbackEvent CallbackEventHandler;
    }
}
