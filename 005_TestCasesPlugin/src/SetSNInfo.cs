namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains serial number information to be sent to Test Results plug-in
    /// </summary>
    public struct SetSNInfo
    {
        // - Phone index of the device for which the serial number has to be sent.
        public int PhoneIndex;
        // - Serial number of the device.
        public string SerialNumber;
    }
}
