namespace CalroVex.InstrumentSupport
{
    //make sure the values correlate to specific entries in the command definition json file
    public enum CTEAnalysisModelSelection {          
        /// <summary>
        /// The numbers must keep matching the entries they refer to.
        /// </summary>
        AlphaAtX = 0,
        AlphaX1ToX2 = 1,
        AlphaFitX1ToX2 = 2, 
    }
}
