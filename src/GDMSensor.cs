/*
 * Sample is 0 and the default value; Balance is 1.
 */
namespace CalroVex.InstrumentSupport
{
   public enum GDMSensor { Sample, Balance }
}
