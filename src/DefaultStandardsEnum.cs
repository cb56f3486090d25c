/*
 * Reference materials numbered 0 to 23 without gaps. Custom, None and Unknown sit mid-list at 17
 * to 19, so an unset value reads as Indium, and Silver to Platinum follow at 20 to 23.
 */
namespace CalroVex.InstrumentSupport
{
    public enum DefaultStandardsEnum
    {
        Indium = 0,
        Mercury = 1,
        Water = 2,
        Tin = 3,
        Lead = 4, 
        Zinc = 5,
        Aluminum = 6,
        Adamantane = 7,
        Cyclopentane = 8, 
        Sapphire = 9,
        Polystyrene = 10,
        Alumel = 11, 
        Nickel = 12, 
        Ni83Co17  = 13, 
        Ni63Co37 = 14, 
        Ni37Co63 = 15, 
        Cobalt = 16,
        Custom = 17,
        None = 18,
        Unknown = 19,
        Silver = 20,
        Gold = 21,
        Copper = 22,
        Platinum = 23,
    }
}
