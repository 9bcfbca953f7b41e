using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

sealed partial class DialogForm
{
    //  バージョン情報: 名前とバージョンはアセンブリから
    private void InitializeComponent()
    {
        AssemblyName name = Assembly.GetExecutingAssembly().GetName();
        Label label1 = new Label();
        Button button1 = new Button();
        label1.Location = new Point(12, 12);
        label1.Size = new Size(200, 20);
        label1.Text = name.Name + " " + name.Version;
        button1.Location = new Point(137, 40);
        button1.Text = "OK";
        button1.DialogResult = DialogResult.OK;
        this.AcceptButton = button1;
        this.ClientSize = new Size(224, 75);
        this.Controls.Add(label1);
        this.Controls.Add(button1);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "About " + name.Name;
    }
}
