/*
 * Base class for property-panel plugins: it offers a submitClicked event and virtual hooks with
 * empty defaults. Subscriptions go through a lock-free compare-and-swap loop, and a subclass
 * raises the event through the protected DoClick.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// Description of Plugin.
    /// </summary>
    public class PropPlugIn : BasePlugin
    {
        private TTDSubmitClickHandler mTTDSubmitClickHandler;

        public event TTDSubmitClickHandler submitClicked
        {
            add
            {
                // Retries until CompareExchange confirms that no other add or remove replaced the
                // delegate between the snapshot and the write.
                TTDSubmitClickHandler handler = this.mTTDSubmitClickHandler;
                TTDSubmitClickHandler ttdsubmitClickHandler;
                do
                {
                    ttdsubmitClickHandler = handler;
                    TTDSubmitClickHandler combined = (TTDSubmitClickHandler)System.Delegate.Combine(ttdsubmitClickHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mTTDSubmitClickHandler, combined, ttdsubmitClickHandler);
                }
                while (handler != ttdsubmitClickHandler);
            }
            remove
            {
                TTDSubmitClickHandler handler = this.mTTDSubmitClickHandler;
                TTDSubmitClickHandler ttdsubmitClickHandler;
                do
                {
                    ttdsubmitClickHandler = handler;
                    TTDSubmitClickHandler remaining = (TTDSubmitClickHandler)System.Delegate.Remove(ttdsubmitClickHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mTTDSubmitClickHandler, remaining, ttdsubmitClickHandler);
                }
                while (handler != ttdsubmitClickHandler);
            }
        }

        protected void DoClick(EventArgs e)
        {
            // With no subscribers this does nothing; otherwise each handler receives this instance
            // as the sender.
            if (mTTDSubmitClickHandler != null)
            {
                mTTDSubmitClickHandler(this, e);
            }
        }

        public virtual void CalledFromMainAppFunction()
        {
        }

        /// <summary>
        /// Empty unless a subclass overrides it.
        /// </summary>
        public virtual string Caption
        {
            get { return String.Empty; }
        }
    }
}
