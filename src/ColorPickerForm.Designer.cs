using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ColorPickerForm
{
    private void InitializeComponent()
    {
        this.components = new Container();
        this.mainPanel = new Panel();
        this.pictureBox1 = new PictureBox();
        this.panel2 = new Panel();
        this.pictureBox2 = new PictureBox();
        this.label1 = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.numericUpDown1 = new NumericUpDown();
        this.numericUpDown2 = new NumericUpDown();
        this.numericUpDown3 = new NumericUpDown();
        this.textBox1 = new TextBox();
        this.listBox1 = new ListBox();
        this.timer1 = new Timer(this.components);
        this.toolTip1 = new ToolTip(this.components);
        this.mainMenu1 = new MainMenu(this.components);
        this.menuItem1 = new MenuItem();
        this.menuItem2 = new MenuItem();
        this.menuItem3 = new MenuItem();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        //  スポイト
        this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
        this.pictureBox1.Location = new Point(10, 10);
        this.pictureBox1.Size = new Size(32, 32);
        this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
        this.toolTip1.SetToolTip(this.pictureBox1, "Press the mouse here and point at a colour: Enter picks it, Space brings back the default");
        //  現在の色
        this.panel2.BorderStyle = BorderStyle.FixedSingle;
        this.panel2.Location = new Point(52, 10);
        this.panel2.Size = new Size(156, 32);
        //  拡大表示
        this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
        this.pictureBox2.Location = new Point(10, 52);
        this.pictureBox2.Size = new Size(198, 198);
        this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        //  R, G, B
        this.label1.Location = new Point(218, 12);
        this.label1.Size = new Size(16, 20);
        this.label1.Text = "R";
        this.label2.Location = new Point(218, 42);
        this.label2.Size = new Size(16, 20);
        this.label2.Text = "G";
        this.label3.Location = new Point(218, 72);
        this.label3.Size = new Size(16, 20);
        this.label3.Text = "B";
        this.numericUpDown1.Location = new Point(236, 10);
        this.numericUpDown1.Maximum = 255;
        this.numericUpDown1.Size = new Size(64, 20);
        this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
        this.numericUpDown2.Location = new Point(236, 40);
        this.numericUpDown2.Maximum = 255;
        this.numericUpDown2.Size = new Size(64, 20);
        this.numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
        this.numericUpDown3.Location = new Point(236, 70);
        this.numericUpDown3.Maximum = 255;
        this.numericUpDown3.Size = new Size(64, 20);
        this.numericUpDown3.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
        this.textBox1.Location = new Point(218, 100);
        this.textBox1.ReadOnly = true;
        this.textBox1.Size = new Size(82, 20);
        //  色の一覧
        this.listBox1.Location = new Point(218, 128);
        this.listBox1.Size = new Size(82, 122);
        this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
        this.timer1.Tick += new EventHandler(this.timer1_Tick);
        //  メニュー
        this.mainMenu1.MenuItems.Add(this.menuItem1);
        this.menuItem1.MenuItems.AddRange(new MenuItem[] { this.menuItem2, this.menuItem3 });
        this.menuItem1.Text = "&Window";
        this.menuItem2.Text = "&Sample window";
        this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
        this.menuItem3.Text = "&About corante";
        this.menuItem3.Click += new EventHandler(this.menuItem3_Click);
        this.mainPanel.Controls.AddRange(new Control[] {
            this.pictureBox1, this.panel2, this.pictureBox2, this.label1, this.label2, this.label3,
            this.numericUpDown1, this.numericUpDown2, this.numericUpDown3, this.textBox1, this.listBox1 });
        this.mainPanel.Dock = DockStyle.Fill;
        this.ClientSize = new Size(310, 260);
        this.Controls.Add(this.mainPanel);
        this.Menu = this.mainMenu1;
        this.Text = "corante";
        this.mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
