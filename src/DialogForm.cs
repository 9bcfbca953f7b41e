using System.Windows.Forms;

sealed partial class DialogForm : Form
{   
    //  初期条件と初回起動
    public DialogForm()
    {
        //  実行
        InitializeComponent();
    }
}
