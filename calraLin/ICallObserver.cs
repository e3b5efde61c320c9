using System;

namespace calraLin
{
    /// <summary>
    /// Receives the engine's call and connection events from CallManager.
    /// </summary>
    public interface ICallObserver
    {
        /// <summary>
        /// Notify carries an untyped object, so each implementer has to check what type it
        /// received.
        /// </summary>
        void Notify(object anObject);
        void CallConnected(int nCallID, User otherParty);
        void CallOnHold(int nCallID);
        void CallIncoming(int nCallID, User otherParty);
        void CallOutgoing(int nCallID, User otherParty);
        void CallDisconnected(int nCallID);
        void CallUpdated(int callID, User otherParty);
        void CallHistoryEvent(calraLin.API.CallHistoryData data);
        void Error(String sDesc);
        void ConnectionClosed();
    }
}
