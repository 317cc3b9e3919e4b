/*
 * Wraps a string as a toolkit ValueChangedMessage for the messenger.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DorvoZo.ViewModels
{
    public class MainMessage : ValueChangedMessage<string>
    {
        public MainMessage(string value) : base(value) { }
    }
}
