// Stand-in for the web platform's runtime, which can't be had here: only the types and members
// that src/csetaddhmccuccmain.cs uses, so that the screen hook builds and runs without the platform.
using System.Collections.Generic;

namespace Ramco.VW.RT.Web
{
    /// <summary>
    /// The session manager that the HTTP session keeps under "SessionManager".
    /// </summary>
    public interface ISessionManager
    {
        IMessage GetMessageObject();
    }

    /// <summary>
    /// The messages recorded for the session.
    /// </summary>
    public interface IMessage
    {
        void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sDetail, string sLevel);
    }

    /// <summary>
    /// Holds the one message object of a session.
    /// </summary>
    public class SessionManager : ISessionManager
    {
        private IMessage IMsg = new Message();

        public IMessage GetMessageObject()
        {
            return IMsg;
        }
    }

    /// <summary>
    /// Keeps each AddMessage call in order, with its five values in the order given.
    /// </summary>
    public class Message : IMessage
    {
        public readonly List<string[]> Messages = new List<string[]>();

        public void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sDetail, string sLevel)
        {
            Messages.Add(new string[] { sErrNumber, sErrMessage, sMethod, sDetail, sLevel });
        }
    }
}
