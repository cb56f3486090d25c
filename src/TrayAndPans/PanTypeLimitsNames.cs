/*
 * Static lookups keyed by MercuryPanTypesEnum that give an upper limit, a lower limit and a
 * localized display name. Both limit methods use float.MaxValue or float.MinValue as an open
 * bound, so any finite float compared against it passes on that side. Names come from the
 * Resources class. The three switches list different sets of pan types, so a type can have a limit
 * case but no name case, or the reverse, and a missing case falls to that method's default branch.
 */
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport.TrayAndPans
{
    public static class PanTypeLimitsNames
    {
        #region Methods

        /// <summary>
        /// Grouped cases share one return; for example, TzeroAlum gives 600 and Gold gives 725. A
        /// value with no case reaches the default branch, which fires a Debug.Assert when DEBUG is
        /// defined and then returns float.MaxValue.
        /// </summary>
        public static float GetMaxLimit(MercuryPanTypesEnum panType)
        {
            switch (panType)
            {
                // None has no upper bound, like Other and several platinum and alumina types
                // below.
                case MercuryPanTypesEnum.None:
                    {
                        return float.MaxValue;
                    }
                // Nine aluminum variants share 600, including SealedAluminum, which GetMinLimit
                // lists no case for, so there it reaches the default branch.
                case MercuryPanTypesEnum.TzeroAlum:
                case MercuryPanTypesEnum.TzeroAlumHermetic:
                case MercuryPanTypesEnum.TzeroAlumPinHoleHermetic:
                case MercuryPanTypesEnum.Aluminum:
                case MercuryPanTypesEnum.AluminumHermetic:
                case MercuryPanTypesEnum.AluminumPinHoleHermetic:
                case MercuryPanTypesEnum.SfiAluminum:
                case MercuryPanTypesEnum.SealedAluminum:
                case MercuryPanTypesEnum.TZeroAluminumLowMass:
                    {
                        return 600;
                    }

                // The two Alod hermetic types get the lowest finite upper value in this method,
                // 200.
                case MercuryPanTypesEnum.TzeroAlodAlumHermetic:
                case MercuryPanTypesEnum.AlodAluminumHermetic:
                    {
                        return 200;
                    }
                case MercuryPanTypesEnum.PressureCapsule:
                    {
                        return 300;
                    }
                case MercuryPanTypesEnum.HighVolume:
                    {
                        return 250;
                    }
                // Gold, GoldHermetic, Copper, Platinum and Graphite share 725; plain Platinum is
                // capped here, while Platinum110ul and Platinum40ul below are not.
                case MercuryPanTypesEnum.Gold:
                case MercuryPanTypesEnum.GoldHermetic:
                case MercuryPanTypesEnum.Copper:
                case MercuryPanTypesEnum.Platinum:
                case MercuryPanTypesEnum.Graphite:
                    {
                        return 725;
                    }
                // Platinum100ul and Platinum50ul cap at 1000, the same value that PlatinumHT,
                // Glass and MetalizedQuartz get in a separate case group.
                case MercuryPanTypesEnum.Platinum100ul:
                case MercuryPanTypesEnum.Platinum50ul:
                    {
                        return 1000;
                    }
                // These two platinum sizes return float.MaxValue, the open bound, unlike the 100ul
                // and 50ul sizes above.
                case MercuryPanTypesEnum.Platinum110ul:
                case MercuryPanTypesEnum.Platinum40ul:
                    {
                        return float.MaxValue;
                    }
                case MercuryPanTypesEnum.PlatinumHT:
                case MercuryPanTypesEnum.Glass:
                case MercuryPanTypesEnum.MetalizedQuartz:
                    {
                        return 1000;
                    }
                // All four alumina sizes are unbounded here, but GetMinLimit lists only
                // Alumina90ul, so the other three reach its default branch.
                case MercuryPanTypesEnum.Alumina90ul:
                case MercuryPanTypesEnum.Alumina100ul:
                case MercuryPanTypesEnum.Alumina250ul:
                case MercuryPanTypesEnum.Alumina40ul:
                    {
                        return float.MaxValue;
                    }
                case MercuryPanTypesEnum.Other:
                    {
                        return float.MaxValue;
                    }
                default:
                    {
                        System.Diagnostics.Debug.Assert(false, "Unknown Pan enum:{0}" + panType);
                        return float.MaxValue;
                    }
            }
        }

        /// <summary>
        /// Every case here, including default, returns float.MinValue, so no pan type has a finite
        /// lower bound; the case list only decides whether the Debug.Assert in default fires.
        /// </summary>
        public static float GetMinLimit(MercuryPanTypesEnum panType)
        {
            switch (panType)
            {
                case MercuryPanTypesEnum.None:
                    {
                        return float.MinValue;
                    }
                // Same aluminum group as in GetMaxLimit but without SealedAluminum, which reaches
                // the default branch here.
                case MercuryPanTypesEnum.TzeroAlum:
                case MercuryPanTypesEnum.TzeroAlumHermetic:
                case MercuryPanTypesEnum.TzeroAlumPinHoleHermetic:
                case MercuryPanTypesEnum.Aluminum:
                case MercuryPanTypesEnum.AluminumHermetic:
                case MercuryPanTypesEnum.AluminumPinHoleHermetic:
                case MercuryPanTypesEnum.SfiAluminum:
                case MercuryPanTypesEnum.TZeroAluminumLowMass:
                    {
                        return float.MinValue;
                    }

                case MercuryPanTypesEnum.TzeroAlodAlumHermetic:
                case MercuryPanTypesEnum.AlodAluminumHermetic:
                    {
                        return float.MinValue;
                    }
                case MercuryPanTypesEnum.PressureCapsule:
                    {
                        return float.MinValue;
                    }
                case MercuryPanTypesEnum.HighVolume:
                    {
                        return float.MinValue;
                    }
                case MercuryPanTypesEnum.Gold:
                case MercuryPanTypesEnum.GoldHermetic:
                    {
                        return float.MinValue;
                    }
                case MercuryPanTypesEnum.Copper:
                    {
                        return float.MinValue;
                    }
                case MercuryPanTypesEnum.Graphite:
                    {
                        return float.MinValue;
                    }
                // Platinum and four sized variants; Platinum100ul appears here and in GetMaxLimit
                // but has no name case in PanTypeEnumToUserString.
                case MercuryPanTypesEnum.Platinum:
                case MercuryPanTypesEnum.Platinum110ul:
                case MercuryPanTypesEnum.Platinum100ul:
                case MercuryPanTypesEnum.Platinum50ul:
                case MercuryPanTypesEnum.Platinum40ul:
                    {
                        return float.MinValue;
                    }
                // PlatinumHT has a case here, whereas Glass and MetalizedQuartz, which share its
                // group in GetMaxLimit, reach the default branch.
                case MercuryPanTypesEnum.PlatinumHT:
                    {
                        return float.MinValue;
                    }
                // Only Alumina90ul of the four alumina sizes is listed.
                case MercuryPanTypesEnum.Alumina90ul:
                    {
                        return float.MinValue;
                    }
                case MercuryPanTypesEnum.Other:
                    {
                        return float.MinValue;
                    }
                default:
                    {
                        System.Diagnostics.Debug.Assert(false, "Unknown Pan enum:{0}" + panType);
                        return float.MinValue;
                    }
            }
        }

        /// <summary>
        /// Maps each listed pan type to its Resources string. Anything without a case, such as
        /// Platinum100ul, PlatinumHT, SealedAluminum or TzeroAlumPinHoleHermetic, gets
        /// Resources.Unknown with no assert, unlike the limit methods.
        /// </summary>
        public static string PanTypeEnumToUserString(MercuryPanTypesEnum value)
        {
            switch (value)
            {
                case MercuryPanTypesEnum.AlodAluminumHermetic:
                    return Resources.AlodAluminumHermetic;

                case MercuryPanTypesEnum.Aluminum:
                    return Resources.Aluminum;

                case MercuryPanTypesEnum.AluminumHermetic:
                    return Resources.AluminumHermetic;

                // The non-Tzero pinhole type maps to the generic PinHoleHermetic resource.
                case MercuryPanTypesEnum.AluminumPinHoleHermetic:
                    return Resources.PinHoleHermetic;

                case MercuryPanTypesEnum.Copper:
                    return Resources.Copper;

                // GlassCapillary has a name here but no case in either limit method, so both of
                // its limits come from the default branches.
                case MercuryPanTypesEnum.GlassCapillary:
                    return Resources.GlassCapillary;

                case MercuryPanTypesEnum.Gold:
                    return Resources.Gold;

                case MercuryPanTypesEnum.GoldHermetic:
                    return Resources.GoldHermetic;

                case MercuryPanTypesEnum.Graphite:
                    return Resources.Graphite;

                case MercuryPanTypesEnum.HighVolume:
                    return Resources.HighVolume;

                case MercuryPanTypesEnum.None:
                    return Resources.None;

                case MercuryPanTypesEnum.Other:
                    return Resources.Other;

                case MercuryPanTypesEnum.Platinum:
                    return Resources.Platinum;

                case MercuryPanTypesEnum.PressureCapsule:
                    return Resources.PressureCapsule;

                case MercuryPanTypesEnum.SfiAluminum:
                    return Resources.SFIAluminum;

                case MercuryPanTypesEnum.TzeroAlodAlumHermetic:
                    return Resources.TzeroAlodAluminumHermetic;

                case MercuryPanTypesEnum.TzeroAlum:
                    return Resources.TzeroAluminum;

                case MercuryPanTypesEnum.TzeroAlumHermetic:
                    return Resources.TzeroAluminumHermetic;

                case MercuryPanTypesEnum.Platinum110ul:
                    return Resources.Platinum110ul;

                case MercuryPanTypesEnum.Platinum50ul:
                    return Resources.Platinum50uL;

                case MercuryPanTypesEnum.Platinum40ul:
                    return Resources.Platinum40uL;
                case MercuryPanTypesEnum.Alumina90ul:
                    return Resources.Alumina90ul;
                case MercuryPanTypesEnum.Alumina40ul:
                    return Resources.Alumina40ul;
                case MercuryPanTypesEnum.TZeroAluminumLowMass:
                    return Resources.TZeroAluminumLowMass;
                default:
                    return Resources.Unknown;
            }
        }
        #endregion Methods

    }
}
