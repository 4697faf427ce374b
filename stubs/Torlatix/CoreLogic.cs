// A small replacement of the maker's library TORLATIX.Core.LOGIC: the message bus between the
// program's modules.
namespace TORLATIX.Core.LOGIC
{
    using System;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Messages one module sends to the others.
    /// </summary>
    public enum Messages
    {
        None,
        SelectCell
    }

    /// <summary>
    /// Handles a spread message.
    /// </summary>
    public delegate void MessageHandler(object sender, Messages message, object[] args);

    /// <summary>
    /// Hands messages on to every subscriber of MessageSpread.
    /// </summary>
    public static class Messaging
    {
        public static event MessageHandler MessageSpread;

        public static void SpreadMessage(object sender, Messages message, object[] args)
        {
            args = args ?? new object[0];
            Trace.WriteLine(string.Format("Message {0} ({1})", message, string.Join(", ", args.Select(a => Convert.ToString(a)))));
            MessageHandler handler = MessageSpread;
            if (handler != null)
                handler(sender, message, args);
        }
    }
}
