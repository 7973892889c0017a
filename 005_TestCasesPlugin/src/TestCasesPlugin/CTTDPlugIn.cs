/*
 * Base class for tree-view plugins found through MEF: [InheritedExport] makes each subclass export
 * under the TTDPlugIn contract without needing its own attribute. The host can set the public
 * OnTTDPluginHandler callback and invoke it directly to get a CallbackResultInfo. A submitClicked
 * event is updated by a lock-free compare-and-swap loop and raised by DoClick. The configuration,
 * toolbar, image and debug members return null, empty or false until a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// Description of Plugin.
    /// </summary>
    [InheritedExport]
    public class TTDPlugIn : BasePlugin
    {
        public delegate CallbackResultInfo TTDPluginHandler(object sender, TTDPluginEventArgs e);
        /// <summary>
        /// A plain field rather than an event, so it holds one callback that any code with a
        /// reference can replace or invoke; it is null until assigned.
        /// </summary>
        public TTDPluginHandler OnTTDPluginHandler = null;
        private TTDSubmitClickHandler mTTDSubmitClickHandler;

        public event TTDSubmitClickHandler submitClicked
        {
            add
            {
                // Snapshot, combine, then CompareExchange; a mismatch means another thread changed
                // the field first, and the loop retries from that newer value.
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
            if (mTTDSubmitClickHandler != null)
            {
                mTTDSubmitClickHandler(this, e);
            }
        }

        public virtual void CalledFromMainAppFunction()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before
        /// enumerating.
        /// </summary>
        virtual public System.Collections.ArrayList GetConfiguration()
        { return null; } // not necessary for Plug in to have one

        virtual public System.Collections.ArrayList GetConfiguration(string testerConfgiFile, bool refresh)
        { return null; } // not necessary for Plug in to have one

        public virtual void OnDebugMsg(DebugMsgType msgType, object msgInfo)
        {
        }
        public virtual string XmlTreeName
        {
            get { return "" ; }
            // The setter discards the value, so the getter keeps returning an empty string unless
            // a subclass overrides both.
            set { }
        }

        public virtual string Caption
        {
            get { return String.Empty; }
        }

        public virtual ImageList ToolImages
        {
            get { return null; }
        }

        public virtual System.Collections.ArrayList ToolbarItems
        {
            get { return null; }
        }

        /// <summary>
        /// Only this initializer assigns the field in the shown class, so GetDebugMsg reports false
        /// unless a subclass overrides the property.
        /// </summary>
        private bool getDebugMsg = false;

        public virtual bool GetDebugMsg
        {
            get { return getDebugMsg; }
        }
    }
}
