using System.Windows.Forms;

sealed partial class ComponentForm : Form
{   
    //  初期条件と初回起動
    public ComponentForm()
    {
        //  実行
        InitializeComponent();
    }
}
