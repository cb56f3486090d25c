namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Connection levels, lowest first: a command is offered at its required level and above.
    /// </summary>
    public enum ConnectAs
    {
        Service,
        Engineering
    }
}
