/*
 * Declares two integer enums: named fog presets that end in Custom, and three fog types split
 * between desktop and mobile.
 */
namespace DynamicFogAndMist
{
    public enum FOG_PRESET : int
    {
        Clear = 0,
        Mist = 1,
        WindyMist = 2,
        GroundFog = 3,
        Fog = 4,
        HeavyFog = 5,
        SandStorm = 6,
        Custom = 7,
    }

    public enum FOG_TYPE : int
    {
        DesktopFogWithSkyHaze = 0,
        MobileFogWithSkyHaze = 1,
        MobileFogOnlyGround = 2,
    }
}
