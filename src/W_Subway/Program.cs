/*
 * Puts up a small loading window with a centered label, then runs the application's message loop
 * on Form1, passing that window to it.
 */
using System;
using System.Drawing;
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
            Label text = new Label();
            text.Dock = DockStyle.Fill;
            text.TextAlign = ContentAlignment.MiddleCenter;
            text.Text = "로딩 중...";

            Form loading = new Form();
            loading.Text = "W Lite";
            loading.Controls.Add(text);
            // Show is modeless, so startup moves straight on to building Form1.
            loading.Show();

            Application.Run(new Form1(loading));
        }
    }
}
