/*
 * Drives a shown ColorPickerForm through reflection on its private members, checking the hex
 * readout, colour-file loading, the dropper, the magnified square and the menu. SetUp gives each
 * test a freshly shown form and TearDown closes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

[TestFixture]
public class ColorPickerFormTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    ColorPickerForm form;

    [SetUp]
    public void ShowForm()
    {
        form = new ColorPickerForm();
        form.Show();
        // Handles messages queued by showing the form before any test reads its state.
        Application.DoEvents();
    }

    [TearDown]
    public void CloseForm()
    {
        form.Close();
    }

    T Get<T>(string name)
    {
        // A misspelt field name makes GetField return null, so this fails with a
        // NullReferenceException rather than a clear message.
        return (T)typeof(ColorPickerForm).GetField(name, Private).GetValue(form);
    }

    void Call(string name, params object[] args)
    {
        typeof(ColorPickerForm).GetMethod(name, Private).Invoke(form, args);
    }

    string Current
    {
        get { return Get<TextBox>("textBox1").Text; }
    }

    // A hotkey press as Windows delivers it: WM_HOTKEY with the virtual key in LParam's high word.
    void Hotkey(Keys key)
    {
        // Keys.Enter is 13, so LParam becomes 13 << 16 = 0xD0000; the hotkey id in WParam stays
        // zero.
        Call("WndProc", Message.Create(form.Handle, 0x0312, IntPtr.Zero, new IntPtr((int)key << 16)));
    }

    static Form OpenForm(string type)
    {
        foreach (Form open in Application.OpenForms)
            if (open.GetType().Name == type)
                return open;
        return null;
    }

    static void Settle()
    {
        // Twenty rounds of 20 ms pump messages for about 400 ms, so timer1 can tick against the
        // target window.
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Test]
    public void StartsWithDropperCursorAndDefaultColourAndFollowsRgb()
    {
        Assert.AreNotEqual(Cursors.Default, Get<PictureBox>("pictureBox1").Cursor);
        Assert.AreEqual("#FFFFFF", Current);
        // Starting from white, channels 0x12, 0x34 and 0x56 must read back as #123456.
        Get<NumericUpDown>("numericUpDown1").Value = 0x12;
        Get<NumericUpDown>("numericUpDown2").Value = 0x34;
        Get<NumericUpDown>("numericUpDown3").Value = 0x56;
        Assert.AreEqual("#123456", Current);
        Assert.AreEqual(Color.FromArgb(0x12, 0x34, 0x56), Get<Panel>("panel2").BackColor);
    }

    [Test]
    public void OpensColourFileSkippingOtherLinesAndListChoosesColour()
    {
        string file = Path.GetTempFileName();
        // The blank line and the text line must be skipped, and #00ff00 read back as #00FF00.
        File.WriteAllLines(file, new[] { "#FF0000", "", "not a colour", "#00ff00" });
        Call("openFile", file);
        File.Delete(file);
        ListBox list = Get<ListBox>("listBox1");
        CollectionAssert.AreEqual(new[] { "#FF0000", "#00FF00" }, list.Items);
        Assert.AreEqual("#FF0000", Current);
        list.SelectedIndex = 1;
        Assert.AreEqual("#00FF00", Current);
    }

    [Test]
    public void EnterPicksColourUnderPointerAndSpaceBringsBackDefault()
    {
        using (Form target = new Form())
        {
            target.BackColor = Color.FromArgb(0x12, 0x34, 0x56);
            target.StartPosition = FormStartPosition.Manual;
            // The pointer at (600, 500) is the centre of this 200 by 200 window, so the dropper
            // samples its back colour.
            target.Bounds = new Rectangle(500, 400, 200, 200);
            target.Show();
            Cursor.Position = new Point(600, 500);
            // OnMouseDown is protected, so it is invoked through Control to start the dropper
            // without real mouse input.
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(Get<PictureBox>("pictureBox1"),
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.IsTrue(Get<System.Windows.Forms.Timer>("timer1").Enabled);
            Settle();
            Hotkey(Keys.Enter);
        }
        Assert.AreEqual("#123456", Current);
        // Enter adds the picked colour as the list's only entry and stops the timer.
        CollectionAssert.AreEqual(new[] { "#123456" }, Get<ListBox>("listBox1").Items);
        Assert.IsFalse(Get<System.Windows.Forms.Timer>("timer1").Enabled);
        Hotkey(Keys.Space);
        Assert.AreEqual("#FFFFFF", Current);
    }

    [Test]
    public void PointerAtScreenCornerStaysAtCentreOfSquare()
    {
        Cursor.Position = Point.Empty;
        Call("timer1_Tick", null, EventArgs.Empty);
        Bitmap square = (Bitmap)Get<PictureBox>("pictureBox2").Image;
        // Pixel (48, 48) lies above and left of the screen and should be black; (49, 49) must
        // match the screen's top-left pixel.
        Assert.AreEqual(Color.Black.ToArgb(), square.GetPixel(48, 48).ToArgb());
        using (Bitmap screen = new Bitmap(1, 1))
        {
            using (Graphics graphics = Graphics.FromImage(screen))
                graphics.CopyFromScreen(0, 0, 0, 0, screen.Size);
            Assert.AreEqual(screen.GetPixel(0, 0).ToArgb(), square.GetPixel(49, 49).ToArgb());
        }
    }

    [Test]
    public void MenuOpensSampleWindowInCurrentColourAndAboutDialog()
    {
        Get<NumericUpDown>("numericUpDown1").Value = 0;
        Get<MenuItem>("menuItem2").PerformClick();
        Form sample = OpenForm("ComponentForm");
        // Clearing red leaves green and blue at 255, so the sample opens cyan.
        Assert.AreEqual(Color.FromArgb(0, 255, 255), sample.BackColor);
        sample.Close();

        string about = null;
        // Returns until the about dialog exists, then reads its first control, the version label,
        // and closes it.
        EventHandler closeAbout = delegate
        {
            Form dialog = OpenForm("DialogForm");
            if (dialog == null)
                return;
            about = dialog.Controls[0].Text;
            dialog.Close();
        };
        Application.Idle += closeAbout;
        Get<MenuItem>("menuItem3").PerformClick();
        Application.Idle -= closeAbout;
        Assert.AreEqual("corante 1.0.0.0", about);
    }
}
