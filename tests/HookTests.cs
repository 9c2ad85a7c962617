/*
 * Exercises the screen hook only through the interfaces the platform uses, plus its
 * FillMessageObject method. Two tests open a request whose session holds a SessionManager, so the
 * entry FillMessageObject records can be read back from that manager's Message list. Dispose
 * clears HttpContext.Current afterwards, so a session opened by one test does not carry over to
 * the next. The remaining tests check that each screen call and each call-out stage returns a
 * fixed neutral value, and that context values come back by name.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml;

using Ramco.VW.RT.Web;
using Ramco.VW.RT.Web.Core;

using Plf.Ramco.WebCallout.Interface;

using Xunit;

namespace tests
{
    // The hook is called through its interfaces, as the platform calls it.
    public class HookTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh hook, and context
        /// values set in one test are not visible in another.
        /// </summary>
        private readonly csetaddhmccu_.csetaddhmccuccmain hook = new csetaddhmccu_.csetaddhmccuccmain();

        // A request whose session holds the stand-in session manager under "SessionManager".
        private static Message OpenSession()
        {
            // This mirrors the session setup in the example program; the returned Message lets a
            // test inspect what the hook recorded.
            SessionManager ISManager = new SessionManager();
            HttpContext ctx = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(ctx, new HttpSessionStateContainer("test", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = ctx;
            ctx.Session["SessionManager"] = ISManager;
            return (Message)ISManager.GetMessageObject();
        }

        /// <summary>
        /// Runs after every test, including those that never opened a session.
        /// </summary>
        public void Dispose()
        {
            HttpContext.Current = null;
        }

        [Fact]
        public void ScreenCallsAnswerNeutralValues()
        {
            IILBO ilbo = hook;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<screen tab=\"Main\"><field id=\"a\">1</field></screen>");
            string sTargetURL;

            Assert.Null(ilbo.GetControl("btnSave"));
            Assert.Null(ilbo.GetVariable("user"));
            Assert.Equal("", ilbo.GetDataItem("link", "item", 1));
            Assert.Equal(1, ilbo.GetDataItemInstances("link", "item"));
            Assert.Equal("", ilbo.GetDisplayURL("Main"));
            Assert.True(ilbo.PerformTask("btnSave", "Save", "", out sTargetURL));
            Assert.Equal("", sTargetURL);
            Assert.True(ilbo.PreProcess1() && ilbo.PreProcess2() && ilbo.PreProcess3());
            ilbo.GetScreenData("Main", doc.DocumentElement);
            ilbo.GetTaskData("Main", "Save", doc.DocumentElement);
            ilbo.UpdateScreenData("Main", doc.DocumentElement);
            // Comparing the whole document proves that GetScreenData, GetTaskData and
            // UpdateScreenData changed neither the attribute nor the field.
            Assert.Equal("<screen tab=\"Main\"><field id=\"a\">1</field></screen>", doc.OuterXml);
        }

        [Fact]
        public void CallOutStagesAnswerAsWritten()
        {
            IIlboCallOut callOut = hook;
            Hashtable ht = new Hashtable();
            Exception ex = new Exception("failed");
            IContext ISMContext = hook;
            ISessionManager ISManager = new SessionManager();
            IMessage IMsg = ISManager.GetMessageObject();
            IScreenObjectLauncher IHandler = null;
            IDataBroker IDBroker = null;
            string sID = "btnSave", sLink = "link", sItem = "item", sTab = "Main", sService = "Save", sTargetURL;
            long nInstance = 1;
            // The service result is passed as false, yet the After_ExecuteService and End stages
            // are still expected to return true, so their answer does not echo this value.
            bool bServiceResult = false;

            // The && chains stop at the first false, so a failing assertion does not show which
            // stage in the chain answered false.
            Assert.True(callOut.Constructor_Start(ref ht) && callOut.Constructor_After_AddViewInfo(ref ht)
                && callOut.Constructor_After_InitializeControls(ref ht) && callOut.Constructor_End(ref ht));
            Assert.True(callOut.PreProcess1_Start(ref ht) && callOut.PreProcess1_End(ref ht) && callOut.PreProcess1_ErrHdlr(ref ht, ref ex));
            Assert.True(callOut.PreProcess2_Start(ref ht) && callOut.PreProcess2_After_ExecuteService(ref ht) && callOut.PreProcess2_End(ref ht) && callOut.PreProcess2_ErrHdlr(ref ht, ref ex));
            Assert.True(callOut.PreProcess3_Start(ref ht) && callOut.PreProcess3_After_ExecuteService(ref ht) && callOut.PreProcess3_End(ref ht) && callOut.PreProcess3_ErrHdlr(ref ht, ref ex));
            Assert.True(callOut.ExecuteService_Start(ref sService) && callOut.ExecuteService_End(ref sService) && callOut.ExecuteService_ErrHdlr(ref sService, ref ex));

            Assert.True(callOut.PerformTask_Start(sID, "Save", "", out sTargetURL, ref ht));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_After_Context(sID, "Save", "", out sTargetURL, ref ht, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_Before_ExecuteService(sID, "Save", "", out sTargetURL, ref ht, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_After_ExecuteService(sID, "Save", "", out sTargetURL, ref ht, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_End(sID, "Save", "", out sTargetURL, ref ht, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_ErrHdlr(sID, "Save", "", out sTargetURL, ref ht, ref ex));
            Assert.Equal("", sTargetURL);

            // Each ?? calls the next stage only if the previous one returned null, so the
            // assertion holds only when all three return null.
            Assert.Null(callOut.GetControl_Start(ref ht, ref sID) ?? callOut.GetControl_End(ref ht, ref sID) ?? callOut.GetControl_ErrHdlr(ref ht, ref sID, ref ex));
            Assert.Null(callOut.GetVariable(ref sItem, ref ht));
            Assert.Null(callOut.GetContextValue_Start(ref sItem, ref ht) ?? callOut.GetContextValue_End(ref sItem, ref ht) ?? callOut.GetContextValue_ErrHdlr(ref sItem, ref ht, ref ex));
            // String concatenation treats null as empty, so this passes when each stage returns
            // either "" or null.
            Assert.Equal("", callOut.GetDataItem_Start(ref sLink, ref sItem, ref nInstance, ref ht) + callOut.GetDataItem_End(ref sLink, ref sItem, ref nInstance, ref ht)
                + callOut.GetDataItem_ErrHdlr(ref sLink, ref sItem, ref nInstance, ref ht, ref ex));
            Assert.Equal("", callOut.GetDisplayURL_Start(ref sTab) + callOut.GetDisplayURL_End(ref sTab) + callOut.GetDisplayURL_ErrHdlr(ref sTab, ref ex));
            Assert.Equal(1, callOut.GetDataItemInstances_Start(ref sLink, ref sItem, ref ht));
            Assert.Equal(1, callOut.GetDataItemInstances_End(ref sLink, ref sItem, ref ht));
            Assert.Equal(1, callOut.GetDataItemInstances_ErrHdlr(ref sLink, ref sItem, ref ht, ref ex));
        }

        [Fact]
        public void FillMessageObjectRecordsIntoTheSessionMessageObject()
        {
            Message IMsg = OpenSession();

            hook.FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", "failed");

            // Assert.Single fails unless exactly one entry was recorded. The entry holds the code,
            // text and method as given, then an empty detail and level "5".
            Assert.Equal(new[] { "ILBO0011", "failed", "csetaddhmccuccmain : PreProcess1()", "", "5" }, Assert.Single(IMsg.Messages));
        }

        [Fact]
        public void FillMessageObjectWithoutARequestThrowsNothing()
        {
            HttpContext.Current = null;

            // Passing means only that no exception escaped when there is no current request;
            // nothing is recorded or checked.
            hook.FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", "failed");
        }

        [Fact]
        public void ContextValuesAreReadBackByName()
        {
            IContext ISMContext = hook;

            ISMContext.SetContextValue("customer", "C001");
            ISMContext.SetContextValue("region", 7);

            Assert.Equal("C001", ISMContext.GetContextValue("customer"));
            // The boxed int stays an int, so a value stored as the string "7" would fail this
            // check; a name that was never set returns null instead of throwing.
            Assert.Equal(7, ISMContext.GetContextValue("region"));
            Assert.Null(ISMContext.GetContextValue("never-set"));
        }

        [Fact]
        public void ContextValueWithoutANameIsRecordedAndRethrown()
        {
            Message IMsg = OpenSession();
            IContext ISMContext = hook;

            // Assert.Throws requires exactly Exception, not a subclass. The null name is expected
            // to surface wrapped, with the ArgumentNullException as its inner exception, after
            // being recorded once under code ILBO0015.
            Exception eX = Assert.Throws<Exception>(() => ISMContext.SetContextValue(null, "C001"));

            Assert.IsType<ArgumentNullException>(eX.InnerException);
            Assert.Equal("ILBO0015", Assert.Single(IMsg.Messages)[0]);
        }
    }
}
