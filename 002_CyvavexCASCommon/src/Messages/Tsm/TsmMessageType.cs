namespace Cyvavex.CAS.Common.Messages.Tsm
{
    /// <summary>
    /// The first byte of a message that reaches the console's configuration port. The senders of
    /// binary device requests are told apart by their own number; an XML message starts with '&lt;'.
    /// </summary>
    public enum TsmMessageType : byte
    {
        TiproWebserver = 1,
        BelvotoTower = 2,
        BelvotoManager = 3,
        EmfiiTower = 4,
        ZenvaliaMessage = Cyvavex.CAS.Common.Utilities.Definitions.XmlValue
    }
}
