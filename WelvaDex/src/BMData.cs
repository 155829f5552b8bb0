/*
 * Declares serializable classes for friends, item transcendence, push settings, item changes and
 * presets, guild rank rewards, cracks, buffs and guild ranks. They hold public fields and no
 * logic. A request class is sent through PurePacket.Create, which checks for [Serializable] and
 * looks up the packet id by class name in PACKET_ID, so renaming a class breaks sending unless
 * PACKET_ID changes to match. Classes with no fields still make a valid request: the pid alone
 * tells the receiver what is asked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using WelvaDex;
using System.Security;

namespace WelvaDex
{
#region 로그인,계정,캐릭

[Serializable]
public class FriendsData
{
    /// <summary>
    /// One FriendsData shape serves both friends and pending requests, told apart only by
    /// request_sn, so code listing friends must check it before treating an entry as a friend.
    /// </summary>
    public long request_sn;  // 0 이면 친구, 0보다 크면 친구신청자
    public long character_sn;  // 해당 캐릭 시리얼
    public string character_name = "";  // 해당 캐릭 닉네임
    public long character_exp; // 해당 캐릭 레벨
    public bool isLogin; //로그인 여부
    public int guild_emblem; //길드 엠블렘
    public string guild_name;//길드 이름
    /// <summary>
    /// Both DateTime fields default to DateTime.MinValue when a response leaves them unset.
    /// </summary>
    public DateTime last_login_date; // 해당 캐릭의 최종로그인 일
    public DateTime summon_date; //0보다 크면 소환가능 날짜 
}

//----------------------------------------------------------------------
#endregion

#region 핵체크

[Serializable]
public class Req_MacroCheckFail
{
}
#endregion

#region 초월

[Serializable]
public class Req_ItemTranscendence
{
    /// <summary>
    /// item_main carries the full InventoryData of the item being raised, while materials use the
    /// smaller ItemData_Transcendence; both start non-null, so an unfilled request still serializes
    /// an empty material list.
    /// </summary>
    public InventoryData item_main = new InventoryData();
    public List<ItemData_Transcendence> item_material = new List<ItemData_Transcendence>();
}

[Serializable]
public class ItemData_Transcendence
{
    public long inven_sn;
    public int item_index;
    public int item_count;
    public int item_type;
    /// <summary>
    /// Each material entry carries its own transcendence experience value next to its count, so the
    /// request states per item what it contributes.
    /// </summary>
    public int item_TranscendenceExp;
}
#endregion

#region 푸시 알림 설정
[Serializable]
public class MyPushAgreeData
{
    /// <summary>
    /// Both flags start true, so a freshly built MyPushAgreeData means opted in to all pushes and
    /// night pushes until a response or the user changes them.
    /// </summary>
    public bool push_all = true;
    public bool push_night = true;
}
#endregion

#region 코드 정리
[Serializable]
public class Req_ItemChange
{
    public long inven_sn;
    public int item_index;
}

[Serializable]
public class Req_Setdelete
{
    public int set_sn;
}

[Serializable]
public class Req_AddPresetSlot
{
    public int presetslot_count;
}
#endregion

#region 모험가 길드 기능

[Serializable]
public class Req_GuildRankGetReward
{
}
[Serializable]
public class Req_GuildRankRewardList
{
}
[Serializable]
public class RankRewardData
{
    /// <summary>
    /// league_type is a byte, the same type Req_DespairRankList sends to select a league.
    /// </summary>
    public byte league_type;
    public int rank;
    public RewardType reward_type;
    public int reward_count;
}
#endregion

#region 균열 입장시 필요 업데이트
[Serializable]
public class CrackData
{

    public long crack_sn;
    public int crack_index;//크랙 인덱스
    public int play_end_sec;//남은시간
    public string master_character_name;//파티장 캐릭
    public int add_member_count;//추가인원
    public CrackStatusType status_type; //오픈상태(1 모집중, 2 시작)
}
#endregion

#region 이벤트

[Serializable]
public class Req_FriendList
{
}

[Serializable]
public class Req_FriendRecommendList
{
}

[Serializable]
public class Req_FriendRequestList
{
}

[Serializable]
public class Req_FriendSearch
{
    public string character_name;
}

[Serializable]
public class Req_FriendRequest
{
    public long character_sn_res;             //친구요청한사람(상대방) 시리얼 넘버             R값
    public string character_name_res;
}

[Serializable]
public class Req_FriendAccept
{
    public long request_sn;                  //신청 시리얼 넘버             R값
    public bool is_accept;
}


[Serializable]
public class Req_FriendDel
{
    public long character_sn_friend;                  //친구거절한 사람 시리얼넘버 R값
}
#endregion

#region 캐릭터 버프
[Serializable]
public class CharacterBuff
{
    public int type; // 버프 타입
    public int remain_sec; // 지속시간
    
}
#endregion

#region 광고리워드
[Serializable]
public class Req_EcoBuffBuy // 주점 버프 유료 구매
{
}
#endregion

#region 길드 강제퇴장
[Serializable]
public class Req_GuildRankList
{
}
#endregion
}
