/*
 * Defines the event data for parameter changes and a base plugin that raises them.
 * ParamChangedEventArgs takes a parameter list, a flag and a changed-field value in its
 * constructor and exposes them read-only. ParamViewPlugIn keeps subscribers in one delegate field
 * that the event's add and remove accessors update without locks. A subclass calls OnParamChanged
 * to deliver an args object to every subscriber; the other virtual members return empty defaults.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// There are no setters, so handlers see exactly what was passed to the constructor. The list
    /// is stored by reference, so later changes to it by its owner show through Parameters.
    /// </summary>
    public class ParamChangedEventArgs : EventArgs
    {
        private List<ParamValue> parameters = null;
        private bool updateChangesToAll = false;
        private ParamFieldChanged changedItems;

        public ParamChangedEventArgs(List<ParamValue> parameters, bool updateChangesToAll, ParamFieldChanged fieldsChanged)
        {
            this.parameters = parameters;
            this.updateChangesToAll = updateChangesToAll;
            this.changedItems = fieldsChanged;
        }
        public List<ParamValue> Parameters
        {
            get
            {
                return parameters;
            }
        }

        public ParamFieldChanged ChangedField
        {
            get
            {
                return changedItems;
            }
        }

        public bool UpdateChangesToAll
        {
            get
            {
                return updateChangesToAll;
            }
        }
    }

    /// <summary>
    /// Description of Plugin.
    /// </summary>
    public class ParamViewPlugIn : BasePlugin
    {
        private ParameterChangedHandler mParameterChangedHandler;

        public event ParameterChangedHandler OnParameterChanged
        {
            add
            {
                // Lock-free subscribe: take a snapshot, combine it with value (Combine with a null
                // snapshot just yields value), then CompareExchange writes only if the field still
                // equals the snapshot. If another thread changed it first, CompareExchange returns
                // that newer delegate, the loop sees the mismatch and retries from it, so no
                // concurrent add is lost.
                ParameterChangedHandler handler = this.mParameterChangedHandler;
                ParameterChangedHandler parameterchangedhandler;
                do
                {
                    parameterchangedhandler = handler;
                    ParameterChangedHandler combined = (ParameterChangedHandler)System.Delegate.Combine(parameterchangedhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mParameterChangedHandler, combined, parameterchangedhandler);
                }
                while (handler != parameterchangedhandler);
            }
            remove
            {
                // Same retry loop for unsubscribe; Remove yields null once the last handler is
                // gone, which OnParamChanged treats as no subscribers.
                ParameterChangedHandler handler = this.mParameterChangedHandler;
                ParameterChangedHandler parameterchangedhandler;
                do
                {
                    parameterchangedhandler = handler;
                    ParameterChangedHandler remaining = (ParameterChangedHandler)System.Delegate.Remove(parameterchangedhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mParameterChangedHandler, remaining, parameterchangedhandler);
                }
                while (handler != parameterchangedhandler);
            }
        }

        protected void OnParamChanged(ParamChangedEventArgs e)
        {
            // Reading the field once into a local means a remove on another thread between the
            // null check and the call cannot leave this invoking null.
            ParameterChangedHandler parameterhandler = this.mParameterChangedHandler;
            if (parameterhandler != null)
            {
                parameterhandler(this, e);
            }
        }

        public virtual void ParametersUpdated(List<ParamValue> changedParams)
        {
        }

        public virtual string Caption
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Builds a new empty list on every get, so items added to the returned list are not kept.
        /// </summary>
        public virtual List<string> TestList
        {
            get { return new List<string>(); }
        }
    }
}
