/*
 * Account login kinds: SNS providers 1 to 5, ID_PASSWORD at 99.
 */
namespace WelvaDex
{
    public enum SnsType
    {
        NONE = 0,
        GOOGLE = 1,
        GAMECENTER = 2,
        FACEBOOK = 3,
        TWITTER = 4,
        KAKAOTALK = 5,
        ID_PASSWORD = 99,
    }
}
