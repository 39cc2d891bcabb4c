using System.Windows;

namespace DcrWpf
{
    /// <summary>
    /// 启动界面 (只由 MenuItem_Click_15 打开)
    /// </summary>
    public partial class startImage : Window
    {
        public startImage()
        {
            InitializeComponent();
        }
    }
}
