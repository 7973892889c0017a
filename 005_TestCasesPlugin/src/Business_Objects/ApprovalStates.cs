using System;

namespace RALNOZA.QTMInterface.Business_Objects
{
    /// <summary>
    /// Represents the Approval states of the Test Object Like Test Case/Project/TestPlans
    /// </summary>
    public enum ApprovalStates
    {
        //Do not change the values as they are in Sync with the UI code         For Test Case :Master For TP CONSOLE
        Draft=0x01,
        Approved=0x02,
        Obsolete=0x03
        
     
    }
}
