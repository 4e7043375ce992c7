/*
 * Declares a connection callback delegate that native code can call, and two interfaces. One
 * drives an assistant's status display and its run and finish steps. The other is for a settings
 * viewer that saves test results to, and loads them from, XML.
 */
using System.Runtime.InteropServices;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Cdecl lets native code with that calling convention call the delegate; the managed delegate
    /// must stay referenced while native code holds its pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ConnectedCallback(bool connected);

    public interface IAssistantControl
    {
        void SetTestDescription(string description);
        void SetWaitStatus(int wait);
        void SetWaitNextStatus();
        void SetCounterStatus(int time);
        void InvokeFinish();
        void InvokeRun();
    }

    public interface ITestSettingViewer : QuanoRa.ViewerBase
    {
        bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot);
        bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot);
        void ClearAll();
        void CheckLicense();
        void RecalculateLayout();
    }
}
