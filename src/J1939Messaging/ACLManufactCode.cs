namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Manufacturer code field of an address claim.
    /// </summary>
    enum ACLManufactCode
    {
    }
}
