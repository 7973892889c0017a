/*
 * Wraps a message kind and an optional payload as event arguments, with a Result slot that stays
 * null until someone assigns it; all three remain settable after construction.
 */
using System;

namespace RALNOZA.QTMDotNetKernelInterface
{
    public class QTMMessageEventsArg : EventArgs
    {
        private QTMMessages qtmMessage;
        private Object message;
        private Object result;
        public QTMMessages QTMMessage
        {
            get
            {
                return qtmMessage;
            }
            set
            {
                qtmMessage = value;
            }
        }
        public object Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }
        public object Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }
        /// <summary>
        /// Leaves Message null, so handlers must allow for a missing payload.
        /// </summary>
        public QTMMessageEventsArg(QTMMessages qtmMessage)
            : base()
        {
            this.qtmMessage = qtmMessage;
        }
        /// <summary>
        /// Sets both the kind and the payload in one step, leaving Result null.
        /// </summary>
        public QTMMessageEventsArg(QTMMessages qtmMessage, object message)
        {
            this.qtmMessage = qtmMessage;
            this.message = message;
        }
    }
}
