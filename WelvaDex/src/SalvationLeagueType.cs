namespace WelvaDex
{
    /// <summary>
    /// None is 0 and is kept apart from the real tiers, which rise from 1 to 5.
    /// </summary>
    public enum SalvationLeagueType
    {
        None = 0, //이건 무시(AI)
        BronzeLeague = 1, //브론즈 리그
        SilverLeague = 2, //실버
        GoldLeague = 3, //골드
        PlatinumLeague = 4, //플레티넘
        UltimateLeague = 5, //얼티밋
    }
}
