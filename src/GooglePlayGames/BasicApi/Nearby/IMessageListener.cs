/*
 * Receives messages from a nearby endpoint, flagged reliable or not, and disconnect notices by
 * endpoint ID.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public interface IMessageListener
    {
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
