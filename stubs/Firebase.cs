// Stand-in for the Firebase Cloud Messaging SDK (a push service, not rebuilt here). A subscriber to
// TokenReceived gets a new registration token on the next frame; Deliver brings an incoming message.
using System;
using UnityEngine;

namespace Firebase.Messaging
{
    public class TokenReceivedEventArgs : EventArgs
    {
        public string Token { get; internal set; }
    }

    public class FirebaseMessage
    {
        public string From { get; internal set; }
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public FirebaseMessage Message { get; internal set; }
    }

    public static class FirebaseMessaging
    {
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived
        {
            add
            {
                var token = Guid.NewGuid().ToString("N");
                Player.NextFrame(() => value(null, new TokenReceivedEventArgs { Token = token }));
            }
            remove { }
        }

        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;

        /// <summary>For the engine's part: an incoming push message from the given sender.</summary>
        public static void Deliver(string from)
        {
            var message = new FirebaseMessage { From = from };
            if (MessageReceived != null) MessageReceived(null, new MessageReceivedEventArgs { Message = message });
        }
    }
}
