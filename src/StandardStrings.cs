/*
 * Turns a standard enum value into its display name, taken from the localized resources for most
 * values. The three nickel-cobalt alloys use their enum names as text. Any value without a case
 * falls back to its enum name, so the method returns text rather than throwing.
 */
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    public static class StandardStrings
    {
        public static string GetLocalizedString(DefaultStandardsEnum standard)
        {
            switch (standard)
            {
                case DefaultStandardsEnum.Adamantane:
                    return Resources.Adamantane;
                case DefaultStandardsEnum.Alumel:
                    return Resources.Alumel;
                case DefaultStandardsEnum.Aluminum:
                    return Resources.Aluminum;
                case DefaultStandardsEnum.Cobalt:
                    return Resources.Cobalt;
                case DefaultStandardsEnum.Copper:
                    return Resources.Copper;
                // Custom, None and Unknown also come from the resources, so they show localized
                // text in the same way as the material names.
                case DefaultStandardsEnum.Custom:
                    return Resources.Custom;
                case DefaultStandardsEnum.Cyclopentane:
                    return Resources.Cyclopentane;
                case DefaultStandardsEnum.Gold:
                    return Resources.Gold;
                case DefaultStandardsEnum.Indium:
                    return Resources.Indium;
                case DefaultStandardsEnum.Lead:
                    return Resources.Lead;
                case DefaultStandardsEnum.Mercury:
                    return Resources.Mercury;
                // These alloy cases return the enum identifier itself, so Ni37Co63 gives
                // "Ni37Co63" whatever the current language, not a resource string.
                case DefaultStandardsEnum.Ni37Co63:
                    return DefaultStandardsEnum.Ni37Co63.ToString();
                case DefaultStandardsEnum.Ni63Co37:
                    return DefaultStandardsEnum.Ni63Co37.ToString();
                case DefaultStandardsEnum.Ni83Co17:
                    return DefaultStandardsEnum.Ni83Co17.ToString();
                case DefaultStandardsEnum.Nickel:
                    return Resources.Nickel;
                case DefaultStandardsEnum.None:
                    return Resources.None;
                case DefaultStandardsEnum.Polystyrene:
                    return Resources.Polystyrene;
                case DefaultStandardsEnum.Sapphire:
                    return Resources.Sapphire;
                case DefaultStandardsEnum.Silver:
                    return Resources.Silver;
                case DefaultStandardsEnum.Tin:
                    return Resources.Tin;
                case DefaultStandardsEnum.Unknown:
                    return Resources.Unknown;
                case DefaultStandardsEnum.Water:
                    return Resources.Water;
                case DefaultStandardsEnum.Zinc:
                    return Resources.Zinc;
                // Values with no case, such as a cast integer that names no member, return
                // standard.ToString(), which for an undefined value is its number as text.
                default:
                    return standard.ToString();
            }
        }
    }
}
