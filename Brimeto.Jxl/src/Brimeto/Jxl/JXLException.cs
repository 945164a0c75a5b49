/*
 * Error raised when a record needs context that is missing. A nonzero error code is appended in
 * parentheses after the base message.
 */
using System;

namespace Brimeto.Jxl
{
    class JXLException : Exception
    {
        public JXLException(string message, JXLErrorCodes errorCode)
            : base(message)
        {
            ErrorCode = (int)errorCode;
        }
        private int ErrorCode { get; }

        public override string Message
        {
            get
            {
                if (ErrorCode != 0)
                {
                    return $"{base.Message} ({ErrorCode})";
                }

                return base.Message;
            }
        }
    }
}
