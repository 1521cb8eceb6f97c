/*
 * Hosts a WebView2 browser that fills a user control and, once its browser core starts, exposes a
 * JavaScriptBridge object to page scripts. The constructor applies layout, creates the browser and
 * starts initialization, which reports failures in a message box.
 */
using Microsoft.Web.WebView2.WinForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Pritabex.XCad.Examples.SwTaskPaneAddIn
{
    public class UCWebView : UserControl
    {
        public WebView2 webView;
        private IContainer components;

        public UCWebView()
        {
            InitializeComponent();

            webView = new WebView2();
            webView.Dock = DockStyle.Fill;
            // Not awaited: the constructor returns before CoreWebView2 exists, so it stays null
            // until initialization finishes.
            InitializeAsync();
        }

        async void InitializeAsync()
        {
            if (webView != null)
            {
                this.Controls.Add(webView);
                // Must be set before EnsureCoreWebView2Async, since creation properties are read
                // only when the browser core is created.
                webView.CreationProperties = new CoreWebView2CreationProperties
                {
                    UserDataFolder = Path.Combine(Path.GetTempPath(), "WebView2Cache")
                };

                try
                {
                    await webView.EnsureCoreWebView2Async(null);
                    // Needs CoreWebView2, so it follows the await; page scripts see the object as
                    // bridge.
                    webView.CoreWebView2.AddHostObjectToScript("bridge", new JavaScriptBridge());
                }
                catch (Exception ex)
                {
                    // Escaping this async void method would end the host process.
                    MessageBox.Show(ex.Message);
                }
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "UCWebView";
            this.Size = new Size(707, 480);
            this.ResumeLayout(false);
        }
    }
}
