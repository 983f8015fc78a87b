namespace ObtaVex
{
    /// <summary>
    /// Command IDs of the DF link, numbered as the decode table of DFParentControl places their
    /// replies.
    /// </summary>
    public enum eCOMMAND
    {
        CALIBRATE = 0x0D,
        PROCESSOR_TEST = 0x41,
        DFSTATUS = 0x43
    }
}
