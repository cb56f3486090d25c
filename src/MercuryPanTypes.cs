/*
 * Maps pan-type enum values to localized display names and back, using one public static list. The
 * display names come from resource strings that are read once, when the list is built during
 * static initialization. Both lookups scan that list in order, so the first entry wins if a value
 * or name appears twice. A name that is not found maps back to None, the same value the None entry
 * itself returns.
 */
using System.Collections.Generic;
using System.Linq;

using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.ThermalResources.Properties;


namespace CalroVex.InstrumentSupport
{
    public static class MercuryPanTypes
    {
        /// <summary>
        /// This is a public, mutable field, so entries added or removed at run time change the
        /// results of both GetName and GetEnum.
        /// </summary>
        public static List<MercuryPanType> MercuryPanTypeList = new List<MercuryPanType>
        {
            new MercuryPanType(MercuryPanTypesEnum.None, Resources.None),
            new MercuryPanType(MercuryPanTypesEnum.TzeroAlum, Resources.TzeroAluminum),
            new MercuryPanType(MercuryPanTypesEnum.TzeroAlumHermetic, Resources.TzeroAluminumHermetic),
            new MercuryPanType(MercuryPanTypesEnum.TzeroAlumPinHoleHermetic, Resources.TzeroAluminumPinHoleHermetic),
            new MercuryPanType(MercuryPanTypesEnum.TzeroAlodAlumHermetic, Resources.TzeroAlodAluminumHermetic),
            new MercuryPanType(MercuryPanTypesEnum.TZeroAluminumLowMass, Resources.TZeroAluminumLowMass),
            new MercuryPanType(MercuryPanTypesEnum.Aluminum, Resources.Aluminum),
            new MercuryPanType(MercuryPanTypesEnum.AluminumHermetic, Resources.AluminumHermetic),
            new MercuryPanType(MercuryPanTypesEnum.AluminumPinHoleHermetic, Resources.AluminumPinHoleHermetic),
            new MercuryPanType(MercuryPanTypesEnum.AlodAluminumHermetic, Resources.AlodAluminumHermetic),
            new MercuryPanType(MercuryPanTypesEnum.HighVolume, Resources.HighVolume),
            new MercuryPanType(MercuryPanTypesEnum.PressureCapsule, Resources.PressureCapsule),
            new MercuryPanType(MercuryPanTypesEnum.Gold, Resources.Gold),
            new MercuryPanType(MercuryPanTypesEnum.GoldHermetic, Resources.GoldHermetic),
            new MercuryPanType(MercuryPanTypesEnum.Copper, Resources.Copper),
            new MercuryPanType(MercuryPanTypesEnum.Platinum, Resources.Platinum),
            new MercuryPanType(MercuryPanTypesEnum.Graphite, Resources.Graphite),
            new MercuryPanType(MercuryPanTypesEnum.GlassCapillary, Resources.GlassCapillary),
            new MercuryPanType(MercuryPanTypesEnum.SfiAluminum, Resources.SFIAluminum),
            new MercuryPanType(MercuryPanTypesEnum.Other, Resources.Other),

            new MercuryPanType(MercuryPanTypesEnum.Platinum110ul, Resources.Platinum110ul),
            new MercuryPanType(MercuryPanTypesEnum.Alumina90ul, Resources.Alumina90ul),
            new MercuryPanType(MercuryPanTypesEnum.Alumina40ul, Resources.Alumina40ul),
            new MercuryPanType(MercuryPanTypesEnum.Platinum100ul, Resources.Platinum100ul),
            new MercuryPanType(MercuryPanTypesEnum.Alumina100ul, Resources.Alumina100uL),
            new MercuryPanType(MercuryPanTypesEnum.Alumina250ul, Resources.Alumina250uL),
            new MercuryPanType(MercuryPanTypesEnum.Platinum50ul, Resources.Platinum50uL),
            new MercuryPanType(MercuryPanTypesEnum.Platinum40ul, Resources.Platinum40uL),
            new MercuryPanType(MercuryPanTypesEnum.PlatinumHT, Resources.PlatinumHT),
        new MercuryPanType(MercuryPanTypesEnum.SealedAluminum, Resources.SealedAluminum),
        new MercuryPanType(MercuryPanTypesEnum.Glass, Resources.Glass),
        new MercuryPanType(MercuryPanTypesEnum.MetalizedQuartz, Resources.MetalizedQuartz)
        };

        /// <summary>
        /// Return a description of a given pan type
        /// </summary>
        /// <param name="panType">pan type to lookup name for</param>
        /// <returns>Localized description of the pan type</returns>
        public static string GetName(MercuryPanTypesEnum panType)
        {
            // Returns null when the enum value has no entry in the list.
            return MercuryPanTypeList.Where(pan => pan.PanType == panType)
                .Select(pan => pan.UserDescription).FirstOrDefault();
        }

        /// <summary>
        /// Return a PanType enum from a localized name
        /// </summary>
        /// <param name="localizedName">pan name to lookup matching enum for</param>
        /// <returns>PanType enum that matches given text name</returns>
        public static MercuryPanTypesEnum GetEnum(string localizedName)
        {
            // The name must match a UserDescription exactly and with the same case, so the name
            // has to come from the same culture that built the list. For example,
            // GetEnum(GetName(MercuryPanTypesEnum.Gold)) returns Gold, provided no earlier entry
            // has the same description.
            MercuryPanType result = MercuryPanTypeList.Find(name => name.UserDescription == localizedName);
            if (result != null)
            {
                return result.PanType;
            }

            // An unknown or null name cannot be told apart from an explicit None.
            return MercuryPanTypesEnum.None;
        }
    }
}
