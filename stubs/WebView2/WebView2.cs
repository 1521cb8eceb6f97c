// Stand-in for Microsoft.Web.WebView2 off Windows, where its browser runtime can't run: the control draws nothing.
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Ignores the environment and completes at once; the real method first starts the browser
        /// runtime.
        /// </summary>
        public Task EnsureCoreWebView2Async(object environment)
        {
            CoreWebView2 = new CoreWebView2();
            return Task.CompletedTask;
        }
    }

    public class CoreWebView2CreationProperties
    {
        public string UserDataFolder { get; set; }
    }

    public class CoreWebView2
    {
        public Dictionary<string, object> HostObjects { get; } = new Dictionary<string, object>();

        public void AddHostObjectToScript(string name, object rawObject)
        {
            HostObjects[name] = rawObject;
        }
    }
}
