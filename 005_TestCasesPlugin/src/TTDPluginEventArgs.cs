/*
 * Carries one plugin callback request made of a category, a string key that names the command, and
 * an untyped message payload. Each constructor fills only some of these, and unset fields keep
 * their defaults: Key starts empty, Message null and MessageCategory MENU_MESSAGE, the zero value.
 * TestTreeFns builds instances with the parameterless constructor, then sets Key to a command such
 * as "Select Test Node", Message to the request data and MessageCategory to SPECIAL_MESSAGE before
 * it passes them to OnTTDPluginHandler.
 */
using System;

namespace RALNOZA.QTMInterface
{
    public class TTDPluginEventArgs:EventArgs
    {
        private RALNOZA.QTMInterface.CallbackCategory mCategory;

        private string key = "";

        private object message;

        public TTDPluginEventArgs()
        {
            
        }

        public TTDPluginEventArgs(string key)
        {
            this.key = key;
        }

        public TTDPluginEventArgs(string key, object message)
        {
            this.key = key;
            this.message = message;
        }

        public TTDPluginEventArgs(RALNOZA.QTMInterface.CallbackCategory mCategory, string key)
        {
            this.mCategory = mCategory;
            this.key = key;
        }

        public TTDPluginEventArgs(RALNOZA.QTMInterface.CallbackCategory mCategory, string key, object message)
        {
            this.mCategory = mCategory;
            this.key = key;
            this.message = message;
        }

        public RALNOZA.QTMInterface.CallbackCategory MessageCategory
        {
            get
            {
                return mCategory;
            }
            set
            {
                mCategory = value;
            }
        }
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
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
    }
}
