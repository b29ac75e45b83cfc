// Stand-in for REDLib's handler mark: Server.Start registers each static method that carries it.
using System;

namespace REDLib.Networking.Messages
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class MessageHandlerAttribute : Attribute
    {
        public NETCOMMAND Command { get; }

        public MessageHandlerAttribute(NETCOMMAND Command)
        {
            this.Command = Command;
        }
    }
}
