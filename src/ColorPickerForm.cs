/*
 * A WinForms colour picker: pressing the mouse on pictureBox1 starts a timer that copies a 99x99
 * square around the pointer into bitmapZoom. Global Space and Enter hotkeys end the pick. Enter
 * takes the centre pixel as the current colour and appends its #RRGGBB text to listBox1, while
 * Space resets to defaultColor. Hotkeys, list selection, the R/G/B boxes and a file named on the
 * command line all change the colour through showColor, which keeps the boxes, preview panel, hex
 * text and selectedColor in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;   //  HotKey
using System.IO;                        //  Stream
using System.Reflection;

public sealed partial class ColorPickerForm : Form
{
    private IContainer components;
    private Button button1;
    public Panel mainPanel;
    private PictureBox pictureBox1;
    private Button button2;
    private PictureBox pictureBox2;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private NumericUpDown numericUpDown1;
    private Label label5;
    private NumericUpDown numericUpDown2;
    private NumericUpDown numericUpDown3;
    private Label label6;
    private Label label7;
    private PictureBox pictureBox3;
    private NumericUpDown numericUpDown4;
    private NumericUpDown numericUpDown5;
    private NumericUpDown numericUpDown6;
    private TextBox textBox1;
    private Panel panel2;
    private PictureBox pictureBox4;
    private ListBox listBox1;
    private PictureBox pictureBox5;
    private TextBox textBox2;
    private MainMenu mainMenu1;
    private MenuItem menuItem1;
    private MenuItem menuItem2;
    private MenuItem menuItem3;
    private MenuItem menuItem4;
    private MenuItem menuItem5;
    private MenuItem menuItem6;
    private MenuItem menuItem7;
    private MenuItem menuItem8;
    private MenuItem menuItem9;
    private MenuItem menuItem10;
    private MenuItem menuItem11;
    private MenuItem menuItem12;
    private MenuItem menuItem13;
    private MenuItem menuItem14;
    private MenuItem menuItem15;
    private MenuItem menuItem16;
    private MenuItem menuItem17;
    private MenuItem menuItem18;
    private MenuItem menuItem19;
    private Timer timer1;
    private ToolTip toolTip1;
    private MenuItem menuItem20;
    private MenuItem menuItem21;
    private MenuItem menuItem22;
    private MenuItem menuItem23;
    private MenuItem menuItem24;
    private int counter;

    /// <summary>
    /// RegisterHotKey makes Windows post WM_HOTKEY to this window when the key is pressed, even
    /// while another application has focus.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
    public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
    [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
    public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    //  初期条件
    private int widthResizeActiveArea = 5;
    internal Color defaultColor = Color.FromArgb(255, 255, 255);

    /// <summary>
    /// Holds the magnified snapshot shown in pictureBox2; 99 is odd, so pixel (49, 49) sits exactly
    /// under the pointer.
    /// </summary>
    private Bitmap bitmapZoom = new Bitmap(99, 99, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

    private Color selectedColor = Color.Empty;
    private Color onpuColor1 = Color.FromArgb(255, 0, 0);
    private Color onpuColor2 = Color.FromArgb(255, 0, 0);

    private Color[] colorWindow = new Color[20];
    private Point mouseMove = new Point(255, 0);

    private bool fGeneraEdgeClick = true;
    private bool fGeneraCornerClick = true;
    private bool fGeneraSideClick = true;
    private bool fGeneraMotionEvent = true;

    //  初期条件と初回起動
    public ColorPickerForm()
    {
        InitializeComponent();
        initial();

        //  カーソルアイコンをリソースから読みだして、pictureBox1に適応
        using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringResolver.Resolve(297151164)))
        {
            // The cursor is built from an embedded resource whose name comes from StringResolver,
            // and the stream is disposed once the Cursor has been created.
            pictureBox1.Cursor = new Cursor(stream);
        }
        
        //  起動時・ファイルの関連付け
        if (Environment.GetCommandLineArgs().Length > 1)
        {
            // Index 0 of GetCommandLineArgs is the program itself, so index 1 is the first
            // argument, such as a file opened by association.
            string file = Environment.GetCommandLineArgs()[1];
            // The comparison is case-sensitive, and a file with any other extension is ignored.
            if (Path.GetExtension(file).Equals(StringResolver.Resolve(297151078)))
            {
                openFile(file);
            }
        }
    }

    private static int[] codeTable = { 0, 49, 48, 46, 45, 47, 44, 45, 43, 40, 44 };

    //  後始末
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //  ホットキー
    protected override void WndProc(ref Message m)
    {
        // 0x0312 is WM_HOTKEY; every message still reaches the base handler below.
        if (m.Msg == 0x0312)
        {
            // Both hotkeys are released on either key, so one press ends the pick and Space and
            // Enter type normally again until the next mouse-down; the IDs must match those in
            // pictureBox1_MouseDown.
            UnregisterHotKey(this.Handle, this.GetType().GetHashCode());
            UnregisterHotKey(this.Handle, this.GetType().GetHashCode() + 1);

            // The high word of LParam carries the virtual-key code, so any registered key other
            // than Space, here Enter, picks the colour.
            if ((Keys)(((int)m.LParam >> 16) & 0xFFFF) == Keys.Space)
            {
                //  スペースを押下
                showColor(defaultColor);
            }
            else
            {
                pickColor();
            }

        }

        base.WndProc(ref m);
    }

    //  初期条件: 拡大表示と既定の色
    private void initial()
    {
        pictureBox2.Image = bitmapZoom;
        showColor(defaultColor);
    }

    //  ファイルを開く: 1行に1色 (#RRGGBB)、最初の色を現在の色に
    private void openFile(string file)
    {
        // Each line is trimmed and upper-cased first, so " #ff8000 " is stored as "#FF8000"; lines
        // that are not # plus six hex digits are skipped without error.
        foreach (string line in File.ReadAllLines(file))
        {
            string colour = line.Trim().ToUpperInvariant();
            if (System.Text.RegularExpressions.Regex.IsMatch(colour, "^#[0-9A-F]{6}$"))
            {
                listBox1.Items.Add(colour);
            }
        }
        if (listBox1.Items.Count > 0)
        {
            // Selecting the first entry raises SelectedIndexChanged, which makes it the current
            // colour; a file with no matching line leaves the colour as it was.
            listBox1.SelectedIndex = 0;
        }
    }

    //  スポイトを終えて、色を現在の色として表示
    private void showColor(Color color)
    {
        // Stopping the timer freezes the magnifier on its last frame.
        timer1.Stop();
        numericUpDown1.Value = color.R;
        numericUpDown2.Value = color.G;
        numericUpDown3.Value = color.B;
        // After the values: their events call back here with the colour half set.
        selectedColor = color;
        panel2.BackColor = color;
        // X2 pads each channel to two upper-case hex digits, e.g. R=255, G=128, B=0 gives #FF8000.
        textBox1.Text = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
    }

    //  ポインタの下の色を取って一覧に加える
    private void pickColor()
    {
        // One capture runs at once, so the centre pixel reflects the pointer at the key press
        // rather than at the last timer tick.
        timer1_Tick(this, EventArgs.Empty);
        showColor(bitmapZoom.GetPixel(49, 49));
        // showColor has just set textBox1, so the entry is the picked colour's #RRGGBB; picking
        // the same colour again adds a second entry.
        listBox1.Items.Add(textBox1.Text);
    }

    //  スポイト開始: Space と Enter のホットキー
    private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
    {
        // The IDs come from the type's hash code, Space as id and Enter as id+1, and WndProc
        // unregisters the same pair.
        RegisterHotKey(this.Handle, this.GetType().GetHashCode(), 0, (int)Keys.Space);
        RegisterHotKey(this.Handle, this.GetType().GetHashCode() + 1, 0, (int)Keys.Enter);
        timer1.Start();
    }

    //  ポインタを中心に 99x99 を写して拡大表示 (画面の外は黒)
    private void timer1_Tick(object sender, EventArgs e)
    {
        Point pointer = Cursor.Position;
        // Clipping to the virtual screen keeps the copy inside the desktop; e.g. with the pointer
        // at X=10 and the desktop starting at 0, the square's X=-39 becomes 0.
        Rectangle square = Rectangle.Intersect(new Rectangle(pointer.X - 49, pointer.Y - 49, 99, 99), SystemInformation.VirtualScreen);
        using (Graphics graphics = Graphics.FromImage(bitmapZoom))
        {
            graphics.Clear(Color.Black);
            // The destination offset places the clipped copy correctly: in that example it lands
            // at 0-10+49=39, leaving columns 0 to 38 black from Clear.
            graphics.CopyFromScreen(square.X, square.Y, square.X - pointer.X + 49, square.Y - pointer.Y + 49, square.Size);
        }
        pictureBox2.Invalidate();
    }

    private void numericUpDown_ValueChanged(object sender, EventArgs e)
    {
        // The colour is rebuilt from all three boxes, whichever one changed.
        showColor(Color.FromArgb((int)numericUpDown1.Value, (int)numericUpDown2.Value, (int)numericUpDown3.Value));
    }

    private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Entries come from openFile or pickColor as #RRGGBB text, which FromHtml parses back into
        // a Color.
        showColor(ColorTranslator.FromHtml((string)listBox1.SelectedItem));
    }

    //  見本のウィンドウ
    private void menuItem2_Click(object sender, EventArgs e)
    {
        // Each click opens a new non-modal window with the current colour, which does not follow
        // later changes.
        ComponentForm form = new ComponentForm();
        form.BackColor = selectedColor;
        form.Show();
    }

    //  バージョン情報
    private void menuItem3_Click(object sender, EventArgs e)
    {
        using (DialogForm form = new DialogForm())
        {
            // The dialog is modal with this form as owner, and the using block disposes it once it
            // closes.
            form.ShowDialog(this);
        }
    }
}
