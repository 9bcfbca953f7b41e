using System.Drawing;

sealed partial class ComponentForm
{
    //  見本のウィンドウ: 色は開く側が BackColor に入れる
    private void InitializeComponent()
    {
        this.ClientSize = new Size(120, 120);
        this.Text = "corante";
    }
}
