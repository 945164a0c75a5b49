/*
 * Event argument that carries one text string through EventHandler<Message> events.
 */
using System;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class Message : EventArgs
    {
        public string text;

        public Message(string t)
        {
            text = t;
        }
    }
}
