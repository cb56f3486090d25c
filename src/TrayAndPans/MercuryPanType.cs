/*
 * Immutable pairing of a pan type with its display text: both setters are private, and only the
 * constructors assign them.
 */
namespace CalroVex.InstrumentSupport.TrayAndPans
{
    public class MercuryPanType
    {
        #region Properties

        public MercuryPanTypesEnum PanType { get; private set; }
        public string UserDescription { get; private set; }

        #endregion Properties

        #region Constructor

        public MercuryPanType(MercuryPanTypesEnum panType, string userDescription)
        {
            PanType = panType;
            UserDescription = userDescription;
        }

        /// <summary>
        /// Takes the description from MercuryPanTypes.GetName for the given type.
        /// </summary>
        public MercuryPanType(MercuryPanTypesEnum panType)
        {
            PanType = panType;
            UserDescription = MercuryPanTypes.GetName(panType);
        }

        /// <summary>
        /// Copy constructor; passing null throws a NullReferenceException on the first property
        /// read.
        /// </summary>
        public MercuryPanType(MercuryPanType panType)
        {
            PanType = panType.PanType;
            UserDescription = panType.UserDescription;
        }
        #endregion Constructor

    }
}
