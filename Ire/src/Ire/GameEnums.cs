/*
 * Declares language codes numbered from 0 and integer scene identifiers.
 */
namespace Ire
{
    public enum GameLanguage : int
    {
        EN = 0,
        KR = 1,
        DE = 2,
        ES = 3,
        FR = 4,
        IT = 5,
        PT = 6,
        BR = 7,
        RU = 8,
        TH = 9,
        VN = 10,
        CS = 11,
        CT = 12,
        JP = 13,
    }

    public enum SCENE_ID : int
    {
        /// <summary>
        /// Scene_None is -1, which lies outside the other scenes' 0–7 range and differs from the
        /// default 0, Scene_Init.
        /// </summary>
        Scene_None = -1,
        Scene_Init = 0,
        Scene_Update = 1,
        Scene_Login = 2,
        Scene_CreateCharacter = 3,
        Scene_Loading = 4,
        Scene_Camp = 5,
        Scene_Guild = 6,
        Scene_Game = 7,
    }
}
