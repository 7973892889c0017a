namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Common base of the plug-ins that the QTM host loads.
    /// </summary>
    public class BasePlugin
    {
    }
}
