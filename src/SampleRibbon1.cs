/*
 * Builds one tab, one group and one button on the ribbon; the button shows Form1 modally and
 * disposes it on close.
 */
namespace CalendarPrint
{
    using Microsoft.Office.Tools.Ribbon;

    public partial class SampleRibbon1 : RibbonBase
    {
        internal RibbonTab tab1;
        internal RibbonGroup group1;
        internal RibbonButton button1;

        /// <summary>
        /// Needs Globals.Factory, which ThisAddIn's constructor sets, before any instance is made.
        /// </summary>
        public SampleRibbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.button1 = this.Factory.CreateRibbonButton();
            this.tab1.Groups.Add(this.group1);
            this.group1.Items.Add(this.button1);
            this.button1.Label = "Каляндар";
            this.button1.Click += new RibbonControlEventHandler(this.button1_Click);
            this.Tabs.Add(this.tab1);
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            using (Form1 form = new Form1())
            {
                form.ShowDialog();
            }
        }
    }
}
