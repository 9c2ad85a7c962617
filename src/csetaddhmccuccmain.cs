/*
 * Acts as the screen object and its callout hooks for a single screen. The screen calls (controls,
 * data items, instance counts, variables, URLs, screen and task data, tasks) answer with fixed
 * results: null, the empty string, 1 or true. The only state is a name-to-value table of context
 * values, written by SetContextValue and read back by GetContextValue. Most members wrap their
 * body in a try/catch that records a coded message through FillMessageObject and rethrows. The
 * constructor stages rethrow without recording, and the PerformTask stages record and then return
 * false. FillMessageObject reaches the message object through the session manager in the current
 * HTTP session and swallows any failure of its own.
 */
using System;
using System.Xml;
using System.Web;
using System.Collections;

using Ramco.VW.RT.Web;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;

using Plf.Ramco.WebCallout.Interface;

namespace csetaddhmccu_
{
    /// <summary>
    /// The platform calls this screen hook at each stage of loading, showing, updating and running
    /// tasks. The IILBO members answer the screen's own calls. The callout members are the Start,
    /// After, End and ErrHdlr stages around each of those calls. Context values are kept by name;
    /// every other member returns a neutral value, so default behaviour continues.
    /// </summary>
    public class csetaddhmccuccmain : IILBO, IContext, IIlboCallOut
    {
        // The context values set through SetContextValue, by name.
        private Hashtable htContextValues = new Hashtable();

        #region "IILBO Members"

        /// <summary>
        /// Returns null for every control ID, so any caller that dereferences the result needs its
        /// own null check. The ID is used only in the error label.
        /// </summary>
        public IControl GetControl(string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                // The label quotes each argument. For sControlID "btnSave" it reads ep_ui_prf :
                // GetControl(sControlID = "btnSave"), recorded under code ILBO0004 with the caught
                // message as its text.
                FillMessageObject("ep_ui_prf : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", eX.Message);
                // Wrapping keeps the message text and puts the caught exception in InnerException.
                // The thrown type is always plain Exception, so a caller catching a more specific
                // type no longer matches.
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string for any link, item and instance. Nothing is looked up, so a
        /// value passed to SetDataItem does not come back through this call.
        /// </summary>
        public string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                // nInstance is a long and is concatenated as unquoted decimal text, while the
                // string arguments are quoted. Instance 3 shows as nInstance = 3).
                FillMessageObject("ep_ui_prf : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// The value is not kept. The context table is this object's only state, and this call
        /// leaves it unchanged.
        /// </summary>
        public void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Reads nothing from nodeScreenInfo and writes nothing into it, whatever the tab name.
        /// </summary>
        public void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
        {
            try
            {

            }
            catch (Exception eX)
            {
                // Building this label reads nodeScreenInfo.OuterXml, which serialises the whole
                // node and its children into the message text.
                FillMessageObject("ep_ui_prf : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns null for every variable name. This is the IILBO form; the callout overload
        /// further down takes its arguments by ref.
        /// </summary>
        public IGlobalVariable GetVariable(string sVariable)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Reports success for every control and event without running anything, and hands back an
        /// empty target URL.
        /// </summary>
        public bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
        {
            // The out parameter is set before the try, so it is already assigned when the try
            // returns. C# rejects a normal return while an out parameter is still unassigned.
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// The count is fixed at 1 for every link and item, however many SetDataItem calls came
        /// before.
        /// </summary>
        public long GetDataItemInstances(string sLinkID, string sDataItemName)
        {
            try
            {
                return 1;
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work; failures here are coded ILBO0011.
        /// </summary>
        public bool PreProcess1()
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : PreProcess1()", "ILBO0011", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work; failures here are coded ILBO0012.
        /// </summary>
        public bool PreProcess2()
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : PreProcess2()", "ILBO0012", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work; failures here are coded ILBO0013.
        /// </summary>
        public bool PreProcess3()
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : PreProcess3()", "ILBO0013", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// No controls are held, so there is nothing to reset. The context table is untouched, and
        /// stored context values survive a reset.
        /// </summary>
        public void ResetControls()
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : ResetControls()", "ILBO0002", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Adds nothing to nodeScreenInfo, so the caller gets the node back exactly as it passed
        /// it.
        /// </summary>
        public void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Adds nothing to nodeScreenInfo. sTaskName is used only in the error label under code
        /// ILBO0017.
        /// </summary>
        public void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string for every tab name.
        /// </summary>
        public string GetDisplayURL(string sTabName)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// The value is kept under sContextName, so a later GetContextValue returns it.
        /// </summary>
        public void SetContextValue(string sContextName, object sContextValue)
        {
            // Setting a name twice keeps only the second value. Setting null stores null, and
            // GetContextValue then returns null, the same as for a name never set.
            try
            {
                // The Hashtable indexer adds a new name or overwrites an existing one. Names
                // compare by string equality, so "Name" and "name" are two separate entries.
                htContextValues[sContextName] = sContextValue;
            }
            catch (Exception eX)
            {
                // A null name makes the indexer throw ArgumentNullException, which lands here. The
                // label then shows empty quotes for the name, and a null value concatenates as
                // nothing.
                FillMessageObject("ep_ui_prf : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// This returns the value kept under sContextName, or null for a name never set.
        /// </summary>
        public object GetContextValue(string sContextName)
        {
            try
            {
                // A null name throws ArgumentNullException from the indexer and is recorded under
                // ILBO0014 before the rethrow. A stored null and an absent name both give null.
                return htContextValues[sContextName];
            }
            catch (Exception eX)
            {
                FillMessageObject("ep_ui_prf : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        #endregion

        #region "CALL OUT Register Services"

        /// <summary>
        /// Returns true. htContextItems is passed by ref, so assigning a new table here would
        /// replace the caller's own variable, not just a copy.
        /// </summary>
        public bool Constructor_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
            
                // The constructor stages rethrow without calling FillMessageObject, so a failure
                // in them leaves no entry in the session's message object.
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves the caller's context table as passed.
        /// </summary>
        public bool Constructor_After_AddViewInfo(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {

                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves the caller's context table as passed.
        /// </summary>
        public bool Constructor_After_InitializeControls(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {

                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true; this is the last of the four constructor stages and likewise records no
        /// message on failure.
        /// </summary>
        public bool Constructor_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
         
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves htContextItems as passed and returns nothing.
        /// </summary>
        public void InitializeControls_Start(ref Hashtable htContextItems)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                // All three InitializeControls stages record the same label and code ILBO0001, so
                // the message itself does not name the stage that failed.
                FillMessageObject("csetaddhmccuccmain : InitializeControls()", "ILBO0001", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves htContextItems as passed and returns nothing.
        /// </summary>
        public void InitializeControls_End(ref Hashtable htContextItems)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : InitializeControls()", "ILBO0001", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Receives the exception by ref as exx, neither reads it nor replaces it, so the caller's
        /// exception stays as it was.
        /// </summary>
        public void InitializeControls_ErrHdlr(ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : InitializeControls()", "ILBO0001", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Does nothing to htContextItems.
        /// </summary>
        public void ResetControls_Start(ref Hashtable htContextItems)
        {
            try
            {
            }
            catch (Exception eX)
            {
                // Here the label prefix is the class name, while the IILBO ResetControls uses
                // ep_ui_prf. The prefix tells a callout stage from the screen call, which share
                // code ILBO0002.
                FillMessageObject("csetaddhmccuccmain : ResetControls()", "ILBO0002", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Does nothing to htContextItems.
        /// </summary>
        public void ResetControls_End(ref Hashtable htContextItems)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : ResetControls()", "ILBO0002", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves exx and htContextItems as passed.
        /// </summary>
        public void ResetControls_ErrHdlr(ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : ResetControls()", "ILBO0002", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Does nothing to htContextItems; failures are coded ILBO0003.
        /// </summary>
        public void AddViewInfo_Start(ref Hashtable htContextItems)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : AddViewInfo()", "ILBO0003", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Receives the session manager and a context object by ref and leaves both as passed.
        /// Assigning either here would change the caller's variables.
        /// </summary>
        public void AddViewInfo_After_Context(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : AddViewInfo()", "ILBO0003", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves the context table, session manager and context object as passed.
        /// </summary>
        public void AddViewInfo_End(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : AddViewInfo()", "ILBO0003", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves exx, the session manager and the context object as passed.
        /// </summary>
        public void AddViewInfo_ErrHdlr(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext, ref Exception exx)
        {
            try
            {
                
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : AddViewInfo()", "ILBO0003", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns null for every control ID, like GetControl, and leaves sControlID as passed even
        /// though it is taken by ref.
        /// </summary>
        public IControl GetControl_Start(ref Hashtable htContextItems, ref string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns null for every control ID.
        /// </summary>
        public IControl GetControl_End(ref Hashtable htContextItems, ref string sControlID)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns null and leaves exx as passed.
        /// </summary>
        public IControl GetControl_ErrHdlr(ref Hashtable htContextItems, ref string sControlID, ref Exception exx)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetControl(sControlID = \"" + sControlID + "\")", "ILBO0004", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string. Here the context table comes last among the parameters, unlike
        /// the earlier stages, where it comes first.
        /// </summary>
        public string GetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string for any link, item and instance.
        /// </summary>
        public string GetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string and leaves exx as passed.
        /// </summary>
        public string GetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns 1 for every link and item, the same count the IILBO member gives.
        /// </summary>
        public long GetDataItemInstances_Start(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems)
        {
            try
            {
                return 1;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns 1 for every link and item.
        /// </summary>
        public long GetDataItemInstances_End(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems)
        {
            try
            {
                return 1;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns 1 and leaves exx as passed.
        /// </summary>
        public long GetDataItemInstances_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems, ref Exception exx)
        {
            try
            {
                return 1;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves all five ref arguments, including sValue, as passed.
        /// </summary>
        public void SetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves all five ref arguments as passed.
        /// </summary>
        public void SetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves the data item arguments and the exception as passed.
        /// </summary>
        public void SetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Overloads the IILBO GetVariable. A call binds to this one only when both arguments are
        /// passed with ref, and it also returns null.
        /// </summary>
        public IGlobalVariable GetVariable(ref string sVariable, ref Hashtable htContextItems)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and an empty target URL for any control and event.
        /// </summary>
        public bool PerformTask_Start(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems)
        {
            // Set before the try because the catch below returns normally with false. C# requires
            // the out parameter to be assigned on that path too.
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                // The PerformTask stages record ILBO0009 and then return false instead of
                // rethrowing, so the caught exception does not propagate past them.
                return false;
            }
        }

        /// <summary>
        /// Receives the context, session manager, message object, launcher and data broker by ref,
        /// leaves them as passed and returns true.
        /// </summary>
        public bool PerformTask_After_Context(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true with an empty target URL and leaves every ref argument as passed.
        /// </summary>
        public bool PerformTask_Before_ExecuteService(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
        {
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// bServiceResult arrives by ref and is left as passed, so whatever the caller set it to
        /// stays.
        /// </summary>
        public bool PerformTask_After_ExecuteService(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref bool bServiceResult)
        {
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true with an empty target URL and leaves bServiceResult and the other ref
        /// arguments unchanged.
        /// </summary>
        public bool PerformTask_End(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref bool bServiceResult)
        {
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true and leaves ex as passed. Like the other PerformTask stages, it turns a
        /// failure of its own into false.
        /// </summary>
        public bool PerformTask_ErrHdlr(string sControlID, string sEventName, string sEventDetails, out string sTargetURL, ref Hashtable htContextItems, ref Exception ex)
        {
            sTargetURL = "";
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Leaves the tab name, the node and the context table as passed.
        /// </summary>
        public void UpdateScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {
        
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves sTabName, nodeScreenInfo and htContextItems as passed, for every tab name.
        /// </summary>
        public void UpdateScreenData_Inside_SelectCase_TabName(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves the tab name, the node and the context table as passed.
        /// </summary>
        public void UpdateScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {
           
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves ex and the other ref arguments as passed.
        /// </summary>
        public void UpdateScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
            
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PreProcess1_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PreProcess1_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves ex as passed.
        /// </summary>
        public bool PreProcess1_ErrHdlr(ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PreProcess2_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess2()", "ILBO0012", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves htContextItems as passed.
        /// </summary>
        public bool PreProcess2_After_ExecuteService(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PreProcess2_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess2()", "ILBO0012", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves ex as passed.
        /// </summary>
        public bool PreProcess2_ErrHdlr(ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess2()", "ILBO0012", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PreProcess3_Start(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess3()", "ILBO0013", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves htContextItems as passed.
        /// </summary>
        public bool PreProcess3_After_ExecuteService(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess1()", "ILBO0011", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PreProcess3_End(ref Hashtable htContextItems)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess3()", "ILBO0013", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves ex as passed.
        /// </summary>
        public bool PreProcess3_ErrHdlr(ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : PreProcess3()", "ILBO0013", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// These stages return null.
        /// </summary>
        public object GetContextValue_Start(ref string sContextName, ref Hashtable htContextItems)
        {
            try
            {
                // These stages do not read htContextValues, so a value stored through
                // SetContextValue is not visible from them.
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns null for any name; htContextItems is left as passed.
        /// </summary>
        public object GetContextValue_End(ref string sContextName, ref Hashtable htContextItems)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns null and leaves ex as passed.
        /// </summary>
        public object GetContextValue_ErrHdlr(ref string sContextName, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
                return null;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Values are stored only by SetContextValue, not by its stages. This one leaves the name,
        /// the value and the table as passed.
        /// </summary>
        public void SetContextValue_Start(ref string sContextName, ref object sContextValue, ref Hashtable htContextItems)
        {
            try
            {
            }
            catch (Exception eX)
            {           
                FillMessageObject("csetaddhmccuccmain : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves the name, the value and the table as passed.
        /// </summary>
        public void SetContextValue_End(ref string sContextName, ref object sContextValue, ref Hashtable htContextItems)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves the name, the value, the table and ex as passed.
        /// </summary>
        public void SetContextValue_ErrHdlr(ref string sContextName, ref object sContextValue, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Adds nothing to nodeScreenInfo; failures are coded ILBO0016.
        /// </summary>
        public void GetScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Adds nothing to nodeScreenInfo and leaves the tab name as passed.
        /// </summary>
        public void GetScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves ex and the other ref arguments as passed.
        /// </summary>
        public void GetScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems, ref Exception ex)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Unlike most stages, the GetTaskData stages take no context table. This one leaves its
        /// three arguments as passed.
        /// </summary>
        public void GetTaskData_Start(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo)
        {
            try
            {
      
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves the tab name, the task name and the node as passed.
        /// </summary>
        public void GetTaskData_End(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo)
        {
            try
            {

            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Leaves ex and the other arguments as passed.
        /// </summary>
        public void GetTaskData_ErrHdlr(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo, ref Exception ex)
        {
            try
            {
              
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string for any tab name.
        /// </summary>
        public string GetDisplayURL_Start(ref string sTabName)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string for any tab name.
        /// </summary>
        public string GetDisplayURL_End(ref string sTabName)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns the empty string and leaves ex as passed.
        /// </summary>
        public string GetDisplayURL_ErrHdlr(ref string sTabName, ref Exception ex)
        {
            try
            {
                return "";
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true for any service name. ILBO0019 appears only in the ExecuteService stages.
        /// </summary>
        public bool ExecuteService_Start(ref string sServiceName)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true for any service name.
        /// </summary>
        public bool ExecuteService_End(ref string sServiceName)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Returns true and leaves ex as passed.
        /// </summary>
        public bool ExecuteService_ErrHdlr(ref string sServiceName, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            {
                FillMessageObject("csetaddhmccuccmain : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", eX.Message);
                throw new Exception(eX.Message, eX);
            }
        }

        /// <summary>
        /// Public so that every member of this class can use it. It records one message per call
        /// and gives the caller no result.
        /// </summary>
        public void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
        {
            // Any failure here is caught and swallowed, such as no current HTTP context, no
            // "SessionManager" entry or an object of another type. The caller's own rethrow still
            // runs.
            try
            {

                // A missing session entry casts to null, and the next line then throws
                // NullReferenceException. The empty catch below absorbs it.
                ISessionManager ISManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
                IMessage IMsg = ISManager.GetMessageObject();
                // The code and text come first and the method label third. The fourth argument is
                // always empty, and the last is the fixed string "5" for every message recorded
                // here.
                IMsg.AddMessage(sErrNumber, sErrMessage, sMethod, string.Empty, "5");
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
