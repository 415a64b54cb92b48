/*
 * Declares the callback that receives a reconnection message type during a connected session.
 */
using privaro.Constants;

namespace privaro.Interfaces
{
    public interface IReconnectionMessageHandler
    {
        void HandleReconnectionMessage(Constant.ReconnectionMessageType reconnectionMessageType);
    }
}
