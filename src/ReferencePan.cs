/*
 * Holds a reference pan's number, type, sample size and pan mass in milligrams, display string and
 * table index. Every property has a private setter, so values are fixed at construction, and the
 * copy constructor duplicates all six.
 */
namespace CalroVex.InstrumentSupport
{
    public class ReferencePan
    {
        public int PanNumber { get; private set; }
        public int PanType { get; private set; }
        public float SampleSize_mg { get; private set; }
        public float PanMass_mg { get; private set; }
        public string UserStringPanType { get; private set; }
        public int TableIndex { get; private set; }

        public ReferencePan(int panNumber, int panType, float sampleSize_mg, float panMass_mg, string userStringPanType, int tableIndex)
        {
            PanNumber = panNumber;
            PanType = panType;
            SampleSize_mg = sampleSize_mg;
            PanMass_mg = panMass_mg;
            UserStringPanType = userStringPanType;
            TableIndex = tableIndex;
        }

        public ReferencePan(ReferencePan refPan)
        {
            PanNumber = refPan.PanNumber;
            PanType = refPan.PanType;
            SampleSize_mg = refPan.SampleSize_mg;
            PanMass_mg = refPan.PanMass_mg;
            UserStringPanType = refPan.UserStringPanType;
            TableIndex = refPan.TableIndex;
        }
        
        public string PresentationString
        {
            // Joins the pan number and the user's type string with " - "; for example, pan 3 with
            // type "Aluminum" gives "3 - Aluminum".
            get { return string.Format("{0} - {1}", PanNumber, UserStringPanType); }
        }
    }
}
