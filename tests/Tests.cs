/*
 * Xunit tests for OSSClient and UCWebView; each client test passes a new GUID-named folder under
 * the temp path, so runs never see each other's objects.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OSSService;
using Pritabex.XCad.Examples.SwTaskPaneAddIn;
using Xunit;

public class Tests
{
    [Fact]
    public void UploadThenDownloadGivesSameBytes()
    {
        var client = new OSSClient(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), "id", "secret", "bucket");
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "hello");
        // A successful upload yields the tuple (true, "Success"); the slash in the key checks that
        // nested keys round-trip byte for byte.
        Assert.Equal((true, "Success"), client.UploadFile("docs/a.txt", file));
        Assert.True(client.DownloadFile("docs/a.txt", file + ".copy"));
        Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(file + ".copy"));
    }

    [Fact]
    public void MissingFileOrKeyFails()
    {
        var client = new OSSClient(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), "id", "secret", "bucket");
        // A missing source file is reported through the result, with a non-empty message, rather
        // than as an exception.
        var result = client.UploadFile("a.txt", "/no/such/file");
        Assert.False(result.Success);
        Assert.NotEmpty(result.Message);
        // The failed upload left nothing under this key, so the download must return false instead
        // of throwing.
        Assert.False(client.DownloadFile("a.txt", Path.GetTempFileName()));
    }

    [Fact]
    public void UCWebViewHandsBridgeToScript()
    {
        var view = new UCWebView();
        Assert.Same(view.webView, view.Controls[0]);
        Assert.Equal(DockStyle.Fill, view.webView.Dock);
        // The host object can be read right after construction because the stub's
        // EnsureCoreWebView2Async completes synchronously.
        Assert.IsType<JavaScriptBridge>(view.webView.CoreWebView2.HostObjects["bridge"]);
    }
}
