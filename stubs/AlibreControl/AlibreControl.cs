// A plain stand-in for AlibreControl.exe, the separate program that the add-on starts and that
// can't be had here. It opens one window that shows the folder it was started in.
using System;
using System.Windows.Forms;

namespace AlibreControl
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Form form = new Form { Text = "AlibreControl" };
            form.Controls.Add(new Label { Text = Environment.CurrentDirectory, Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
