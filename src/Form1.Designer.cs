namespace EXCEL转KML高级模式通用版本高尔夫
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.LineModecomboBox1 = new System.Windows.Forms.ComboBox();
            this.LineHightNumbericUpdown = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.dataGridView1.Location = new System.Drawing.Point(12, 41);
            this.dataGridView1.Size = new System.Drawing.Size(460, 208);
            this.LineModecomboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineModecomboBox1.Location = new System.Drawing.Point(12, 12);
            this.LineHightNumbericUpdown.Location = new System.Drawing.Point(150, 12);
            this.LineHightNumbericUpdown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.button1.Location = new System.Drawing.Point(300, 10);
            this.button1.Text = "开始";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.LineModecomboBox1);
            this.Controls.Add(this.LineHightNumbericUpdown);
            this.Controls.Add(this.button1);
            this.Text = "Form1";
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox LineModecomboBox1;
        private System.Windows.Forms.NumericUpDown LineHightNumbericUpdown;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
    }
}
