using System;
using System.Windows.Forms;

namespace W_Subway
{
    static class Program
    {
        /// <summary>
        /// Loading 폼을 띄운 후 메인 폼을 실행한다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form loading = new Form();
            loading.Text = "W Lite";
            loading.Controls.Add(new Label { Text = "로딩 중...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            loading.Show();
            Application.Run(new Form1(loading));
        }
    }
}
