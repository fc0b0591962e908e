/*
 * Logs Firebase Cloud Messaging events: Start subscribes both handlers to the static
 * FirebaseMessaging events, and OnDestroy removes them so the static events stop calling into a
 * destroyed component.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase;
using Firebase.Messaging;

public class FirebaseCloudMessageManager : MonoBehaviour
{
    public void Start()
    {
        FirebaseMessaging.TokenReceived += OnTokenReceived;
        FirebaseMessaging.MessageReceived += OnMessageReceived;
    }

    public void OnDestroy()
    {
        FirebaseMessaging.TokenReceived -= OnTokenReceived;
        FirebaseMessaging.MessageReceived -= OnMessageReceived;
    }

    public void OnTokenReceived(object sender, TokenReceivedEventArgs token)
    {
        UnityEngine.Debug.Log("Received Registration Token: " + token.Token);
    }

    public void OnMessageReceived(object sender, Firebase.Messaging.MessageReceivedEventArgs e)
    {
        // Only the sender is logged; the message content is not read.
        UnityEngine.Debug.Log("Received a new message from: " + e.Message.From);
    }
}
