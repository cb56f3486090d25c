namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// One segment of a procedure, found again within its list by UniqueTag.
    /// </summary>
    public interface IMercurySegment : IInstrumentItem
    {
        uint? UniqueTag { get; set; }

        IMercuryProcedure Procedure { get; set; }

        int Length { get; }
    }
}
