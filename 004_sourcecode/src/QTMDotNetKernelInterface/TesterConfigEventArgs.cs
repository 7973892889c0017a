/*
 * Carries the list of changed tester-configuration items to handlers. ChangedItems stays null
 * until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface
{
    public class TesterConfigEventArgs : EventArgs
    {
        //Fields
        private List<TesterConfigurationInfo> changedItems;

        //Properties
        public List<TesterConfigurationInfo> ChangedItems
        {
            get { return changedItems; }
            set { changedItems = value; }
        }
    }
}
