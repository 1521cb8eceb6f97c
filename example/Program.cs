/*
 * Uploads a local file under a key, downloads that key to another path and prints both results,
 * then shows a window filled by a UCWebView.
 */
using System;
using System.Windows.Forms;
using OSSService;
using Pritabex.XCad.Examples.SwTaskPaneAddIn;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // Needs at least five arguments; fewer throw IndexOutOfRangeException before anything
        // runs.
        var client = new OSSClient(args[0], "id", "secret", args[1]);
        Console.WriteLine(client.UploadFile(args[2], args[3]));
        Console.WriteLine(client.DownloadFile(args[2], args[4]));
        var form = new Form { Text = "UCWebView" };
        form.Controls.Add(new UCWebView { Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
