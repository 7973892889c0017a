using System.Collections;

namespace RALNOZA.QTMInterface
{
    //this struct is the phonestart struct stuffed in the return result from a PhoneStart event
    
     public struct PhoneStart
     {
          public object count;
          public ArrayList configInfo;       
     }
}
