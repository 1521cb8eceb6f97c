/*
 * A COM-visible class whose AutoDual class interface lets page script reach its public members.
 */
using System.Runtime.InteropServices;

namespace Pritabex.XCad.Examples.SwTaskPaneAddIn
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class JavaScriptBridge
    {
    }
}
