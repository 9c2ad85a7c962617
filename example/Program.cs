// The platform's part, which can't be had here: sets up a request with session state, creates the
// screen hook and drives it through one screen cycle, printing each answer.
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml;

using Ramco.VW.RT.Web;
using Ramco.VW.RT.Web.Core;

using Plf.Ramco.WebCallout.Interface;

namespace example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // At least the tab, control and event are required; with fewer arguments the usage
            // line goes to standard error and the exit code is 2, before any session or hook is
            // created.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: example TAB CONTROL EVENT [NAME=VALUE ...] [ERRORCODE ERRORTEXT]");
                return 2;
            }
            // The event details stay empty for every stage below, because the command line has no
            // place for them.
            string sTabName = args[0], sControlID = args[1], sEventName = args[2], sEventDetails = "";

            // The session manager goes into the session under the key that FillMessageObject reads.
            ISessionManager ISManager = new SessionManager();
            // A request for the local root with its response written to a StringWriter is enough
            // for an HttpContext, so no web server is needed.
            HttpContext ctx = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            // The session is attached as new, in-process, cookie-based, writable and with a
            // 20-minute timeout, so the context has a usable Session before the next lines store
            // into it.
            SessionStateUtility.AddHttpSessionStateToContext(ctx, new HttpSessionStateContainer("example", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // HttpContext.Current must be set before any hook call, since the hook reaches the
            // session through the current request and not through these local variables.
            HttpContext.Current = ctx;
            ctx.Session["SessionManager"] = ISManager;

            // One hook object serves as the screen, the context store and the call-out target, so
            // state set through one view is seen through the others.
            csetaddhmccu_.csetaddhmccuccmain hook = new csetaddhmccu_.csetaddhmccuccmain();
            IILBO ilbo = hook;
            IContext ISMContext = hook;
            IIlboCallOut callOut = hook;
            Hashtable htContextItems = new Hashtable();
            // This is the same message object the session manager hands out later, so the messages
            // printed at the end include any the hook recorded through the session.
            IMessage IMsg = ISManager.GetMessageObject();
            // The launcher and data broker start as null and are passed by reference, so a stage
            // may set them for the stages after it.
            IScreenObjectLauncher IHandler = null;
            IDataBroker IDBroker = null;
            string sTargetURL;

            // Construction.
            Show("Constructor_Start", callOut.Constructor_Start(ref htContextItems));
            // Stages that return nothing are printed as "done"; the others print their boolean
            // answer.
            callOut.AddViewInfo_Start(ref htContextItems);
            Show("AddViewInfo_Start", "done");
            callOut.AddViewInfo_After_Context(ref htContextItems, ref ISManager, ref ISMContext);
            Show("AddViewInfo_After_Context", "done");
            callOut.AddViewInfo_End(ref htContextItems, ref ISManager, ref ISMContext);
            Show("AddViewInfo_End", "done");
            Show("Constructor_After_AddViewInfo", callOut.Constructor_After_AddViewInfo(ref htContextItems));
            callOut.InitializeControls_Start(ref htContextItems);
            Show("InitializeControls_Start", "done");
            callOut.InitializeControls_End(ref htContextItems);
            Show("InitializeControls_End", "done");
            Show("Constructor_After_InitializeControls", callOut.Constructor_After_InitializeControls(ref htContextItems));
            Show("Constructor_End", callOut.Constructor_End(ref htContextItems));

            // Showing the tab.
            XmlDocument doc = new XmlDocument();
            XmlNode nodeScreenInfo = doc.AppendChild(doc.CreateElement("screen"));
            ((XmlElement)nodeScreenInfo).SetAttribute("tab", sTabName);
            callOut.GetScreenData_Start(ref sTabName, ref nodeScreenInfo, ref htContextItems);
            Show("GetScreenData_Start", "done");
            ilbo.GetScreenData(sTabName, nodeScreenInfo);
            Show("GetScreenData", "done");
            callOut.GetScreenData_End(ref sTabName, ref nodeScreenInfo, ref htContextItems);
            Show("GetScreenData_End", "done");
            Show("screen", nodeScreenInfo.OuterXml);

            // The task for the control and event.
            bool bServiceResult;
            string sServiceName = sEventName;
            // The call is evaluated before the rest of the string, so the printed target URL is
            // the one this stage just set through out.
            Show("PerformTask_Start", callOut.PerformTask_Start(sControlID, sEventName, sEventDetails, out sTargetURL, ref htContextItems) + ", target URL \"" + sTargetURL + "\"");
            Show("PerformTask_After_Context", callOut.PerformTask_After_Context(sControlID, sEventName, sEventDetails, out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker) + ", target URL \"" + sTargetURL + "\"");
            Show("PreProcess1", ilbo.PreProcess1());
            Show("PerformTask_Before_ExecuteService", callOut.PerformTask_Before_ExecuteService(sControlID, sEventName, sEventDetails, out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker) + ", target URL \"" + sTargetURL + "\"");
            Show("ExecuteService_Start(" + sServiceName + ")", callOut.ExecuteService_Start(ref sServiceName));
            // The service result is kept so that After_ExecuteService and End receive it by
            // reference, in place of a real service call.
            bServiceResult = callOut.ExecuteService_End(ref sServiceName);
            Show("ExecuteService_End(" + sServiceName + ")", bServiceResult);
            Show("PerformTask_After_ExecuteService", callOut.PerformTask_After_ExecuteService(sControlID, sEventName, sEventDetails, out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult) + ", target URL \"" + sTargetURL + "\"");
            Show("PerformTask", ilbo.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL) + ", target URL \"" + sTargetURL + "\"");
            Show("PerformTask_End", callOut.PerformTask_End(sControlID, sEventName, sEventDetails, out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult) + ", target URL \"" + sTargetURL + "\"");

            // The context pairs, then an error code and text if given.
            int i = 3;
            // Every argument from the fourth on that contains '=' is a context pair; the loop
            // stops at the first one without '=', and i is left pointing there.
            for (; i < args.Length && args[i].Contains("="); i++)
            {
                // The name ends at the first '=', so "a=b=c" gives name "a" and value "b=c", and
                // "=x" gives an empty name.
                string sContextName = args[i].Substring(0, args[i].IndexOf('='));
                object sContextValue = args[i].Substring(sContextName.Length + 1);
                callOut.SetContextValue_Start(ref sContextName, ref sContextValue, ref htContextItems);
                Show("SetContextValue_Start(" + sContextName + ")", "done");
                ISMContext.SetContextValue(sContextName, sContextValue);
                Show("SetContextValue(" + sContextName + ", " + sContextValue + ")", "done");
                callOut.SetContextValue_End(ref sContextName, ref sContextValue, ref htContextItems);
                Show("SetContextValue_End(" + sContextName + ")", "done");
                Show("GetContextValue(" + sContextName + ")", ISMContext.GetContextValue(sContextName));
            }
            // Two arguments must remain after the pairs. For "Main btn Save a=1 E01 oops" the loop
            // leaves i at 4, and 5 < 6 makes E01 the code and oops the text; a single leftover
            // argument is ignored.
            if (i + 1 < args.Length)
            {
                hook.FillMessageObject("example : PerformTask(sControlID = \"" + sControlID + "\", sEventName = \"" + sEventName + "\")", args[i], args[i + 1]);
                Show("FillMessageObject(" + args[i] + ")", "done");
            }

            // The cast to Message exposes the recorded list; each entry's five strings are printed
            // joined by " | ".
            foreach (string[] sMessage in ((Message)ISManager.GetMessageObject()).Messages)
            {
                Show("message", string.Join(" | ", sMessage));
            }
            return 0;
        }

        /// <summary>
        /// A null answer prints as the word null, and any other object prints as its ToString text.
        /// </summary>
        private static void Show(string sStage, object oAnswer)
        {
            Console.WriteLine(sStage + ": " + (oAnswer == null ? "null" : oAnswer));
        }
    }
}
