/*
 * Lets the user pick a date; its button passes the picked value, as text in the current culture's
 * format, to CallBackMy's handler, then raises ButtonClicked, then closes the form.
 */
namespace CalendarPrint
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        public static event Action ButtonClicked;

        private DateTimePicker dateTimePicker1;
        private Button button1;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dateTimePicker1 = new DateTimePicker();
            this.button1 = new Button();
            this.dateTimePicker1.Location = new Point(12, 12);
            this.dateTimePicker1.Width = 250;
            this.button1.Location = new Point(12, 44);
            this.button1.AutoSize = true;
            this.button1.Text = "Стварыць каляндар";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.ClientSize = new Size(274, 80);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button1);
            this.Text = "Выберыце дату";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CallBackMy.CallbackEventHandler?.Invoke(dateTimePicker1.Value.ToString());
            ButtonClicked?.Invoke();
            Close();
        }
    }
}
