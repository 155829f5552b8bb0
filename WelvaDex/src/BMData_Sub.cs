/*
 * Defines the serializable field-only classes exchanged with the server, grouped by feature
 * (login, guild, mail, collection, dungeons, inventory, presets, purchases, PvP, quests, plunder,
 * cracks), plus PurePacket, the envelope that carries them. To send, a request object goes through
 * PurePacket.Create, which checks [Serializable], gets a numeric pid from the class name through
 * PACKET_ID, and stores the object as JSON text; Serialize then turns the envelope into JSON and
 * passes it to Security.AESEncrypt. Receiving runs the other way: PurePacket.Deserialize decrypts
 * and parses the envelope, then GetPacket<T> turns the inner text into the type the caller picks.
 * Most list fields start as empty lists, so a request carries them even when nothing is added.
 */
using System;
using System.Collections.Generic;

namespace WelvaDex
{
    #region 로그인, 캐릭터
    [Serializable]
    public class Req_AdReward
    {
        /// <summary>
        /// Carries no data; the request is identified only by the pid that PurePacket.Create
        /// derives from this class name.
        /// </summary>
        public Req_AdReward()
        {

        }
    }

    [Serializable]
    public class AchievementUpdateData
    {
        /// <summary>
        /// The index, grade and count trio is reused by the achieve_update_datas lists of the many
        /// Fail and End requests below and by Req_GetAchieveReward.
        /// </summary>
        public int index;
        public int grade;
        public int count;

        public AchievementUpdateData()
        {

        }
    }

    [Serializable]
    public class Req_CheckVersion
    {
        public string device_uid;
        /// <summary>
        /// version_string starts as string.Empty, so a request built without setting it serializes
        /// an empty string instead of null; os_type_I0_A1 likewise starts at 0.
        /// </summary>
        public string version_string = string.Empty;
        public int os_type_I0_A1 = 0;

        public Req_CheckVersion()
        {

        }
    }

    [Serializable]
    public class Req_Login
    {
        public byte sns_type; // 0x00=GUEST, 0x01=GOOGLE,0x02=APPLE,0x03=FACEBOOK
        public string sns_user_name;
        public string sns_sn;// GUEST, GOOGLE, FACEBOOK
        public string android_uid;
        public byte device_type; // 0x00=APPLE, 0x01=GOOGLE, 0x02=PC        
        /// <summary>
        /// Sent as a plain bool next to the other device fields; the client sets it and the class
        /// does no checking.
        /// </summary>
        public bool jailbreak;       // 탈옥기기
        public string version_string = string.Empty;

        public Req_Login()
        {

        }
    }

    [Serializable]
    public class LoginCharacterData
    {
        public long character_sn;
        public long character_exp;
        public string character_name = string.Empty;
        public int guild_sn;
        public string guild_name = string.Empty;
        public int guild_emblem = 0; //길드 엠블렘
        /// <summary>
        /// Currency balances are int, so none can exceed int.MaxValue (2,147,483,647), while
        /// character_exp is long.
        /// </summary>
        public int character_gem;
        public int character_gold;
        public int character_bone;
        public int character_mileage;
    }

    [Serializable]
    public class Req_DeviceCertCode
    {
        public Req_DeviceCertCode()
        {

        }
    }

    [Serializable]
    public class Req_CharacterCreate
    {
        public byte device_type;// 0=ios, 0x01=Android, 0x02=PC        
        public string character_name = string.Empty;
        /// <summary>
        /// weapon_item_type starts at 3 rather than 0, so a request that never sets it still sends
        /// that value.
        /// </summary>
        public byte weapon_item_type = 3;
        public Req_CharacterCreate()
        {

        }
    }

    [Serializable]
    public class Req_CharacternameChange
    {
        public string character_name = string.Empty;
        public Req_CharacternameChange()
        {

        }
    }

    [Serializable]
    public class Req_GetMyCharacterData
    {
        public byte device_type;// 0=ios, 0x01=Android, 0x02=PC        
        public Req_GetMyCharacterData()
        {

        }
    }

    [Serializable]
    public class Req_GetOtherCharacterData
    {
        public long character_sn;
        public Req_GetOtherCharacterData()
        {

        }
    }

    [Serializable]
    public class OtherCharacterData
    {
        /// <summary>
        /// The response carries its own error_code next to the data, so a caller should check it
        /// before trusting the other fields.
        /// </summary>
        public int error_code;
        public long character_sn;
        public string character_name = "";
        public long character_exp;
        public bool is_login;
        public DateTime last_login_date;
        public string guild_name = string.Empty;
        public int guild_emblem;//길드 엠블렘

        /// <summary>
        /// Equipped items arrive as full InventoryData records, so sockets, skills and bonuses of
        /// the other character come with them.
        /// </summary>
        public List<InventoryData> wear_item = new List<InventoryData>();
    }
    #endregion

    #region Guild(공유정보)
    [Serializable]
    public class Req_GuildCreate
    {
        public string guild_name;
        public string guild_info;
        public int emblem; // 길드 엠블렘

        public Req_GuildCreate()
        {

        }
    }

    [Serializable]
    public class Req_GuildInfo
    {
        public Req_GuildInfo()
        {

        }
    }
    [Serializable]
    public class Req_GuildExtendMember
    {
        public Req_GuildExtendMember()
        {

        }

    }

    [Serializable]
    public class Req_GuildPermission
    {
        /// <summary>
        /// One request class covers several guild actions, chosen by proc_type (default 0) and
        /// applied to target_character_sn; Req_GuildGrade, Req_GuildNotice and Req_GuildQuit use
        /// the same pattern.
        /// </summary>
        public int proc_type = 0;
        public long target_character_sn;

        public Req_GuildPermission()
        {

        }
    }

    [Serializable]
    public class Req_GuildGrade
    {
        public long target_character_sn;
        public int proc_type;

        public Req_GuildGrade()
        {

        }
    }

    [Serializable]
    public class Req_GuildCoinGive
    {
        public int give_coin;
        /// <summary>
        /// trade_type is a raw int here, while Req_CreateDungeon uses the TradeType enum.
        /// </summary>
        public int trade_type;

        public Req_GuildCoinGive()
        {

        }
    }

    [Serializable]
    public class Req_GuildSearch
    {
        public string search_name;
        public Req_GuildSearch()
        {

        }
    }

    [Serializable]
    public class Req_GuildNotice
    {
        public string text_value;
        public int proc_type;
        public Req_GuildNotice()
        {

        }
    }

    [Serializable]
    public class Req_OtherGuildMemberList
    {
        public int guild_sn;
        public Req_OtherGuildMemberList()
        {

        }
    }

    [Serializable]
    public class Req_GuildJoin
    {
        /// <summary>
        /// guild_sn is an int, the same type GuildListData.guild_sn and LoginCharacterData.guild_sn
        /// carry.
        /// </summary>
        public int guild_sn;

        public Req_GuildJoin()
        {

        }
    }
    [Serializable]
    public class Req_GuildQuit
    {
        public int proc_type = 0;
        public long target_character_sn;
        public Req_GuildQuit()
        {

        }
    }
    [Serializable]
    public class Req_GuildDelete
    {
        public Req_GuildDelete()
        {

        }
    }
    [Serializable]
    public class Req_GuildJoinList
    {
        public Req_GuildJoinList()
        {

        }
    }
    [Serializable]
    public class GuildJoinListData
    {
        public long character_sn;
        public string character_name;
        /// <summary>
        /// Level is sent as an int here, unlike the long character_exp that other records carry.
        /// </summary>
        public int character_lev;
        public DateTime reg_date;
    }
    [Serializable]
    public class Req_GuildList
    {
        public Req_GuildList()
        {

        }
    }
    [Serializable]
    public class GuildListData
    {
        public int guild_sn;
        public string name;
        /// <summary>
        /// Only info starts as string.Empty; name and master_name start null until set.
        /// </summary>
        public string info = string.Empty;
        public string master_name;
        public int now_member;
        public int max_member;
        public int emblem; //길드 엠블렘
    }
    [Serializable]
    public class Req_GuildJoinStauts
    {
        /// <summary>
        /// The class name, spelled as it stands, must exactly match a PACKET_ID member, since
        /// GetPID parses the name with Enum.Parse.
        /// </summary>
        public bool status;
        public Req_GuildJoinStauts()
        {

        }
    }
    [Serializable]
    public class Req_GuildMemberList
    {
        public Req_GuildMemberList()
        {

        }
    }
    [Serializable]
    public class GuildMemberListData
    {
        public long character_sn;
        public string character_name;
        public int grade;
        public int character_lev;
        public int contribution;
        public DateTime last_update_time;
    }

    [Serializable]
    public class Req_GuildLevelReward
    {
        public Req_GuildLevelReward()
        {

        }
    }

    [Serializable]
    public class GuildRankListData
    {
        public int rank_no;
        public int guild_sn;
        public int emblem; //길드 엠블렘
        public string guild_name;//길드 이름
        public string master_name;
        public long guild_fame;
        public int guild_lev;
        public int member_count;
    }

    [Serializable]
    public class Req_GuildAttend // 길드출석 요청 패킷
    {
    }
    #endregion

    #region PostSystem(메일시스템)

    [Serializable]
    public class Req_PostList
    {
        public Req_PostList()
        {

        }
    }

    [Serializable]
    public class Req_PostAttachReceive
    {
        /// <summary>
        /// post_sn starts at 0L; GuildPostData.post_sn is an int, which widens to this long without
        /// loss when passed to Req_GuildPostGet.
        /// </summary>
        public long post_sn = 0L;
        public Req_PostAttachReceive()
        {

        }
    }

    [Serializable]
    public class PostData
    {
        public long post_sn;
        public int post_type;
        public string target_character_name;
        /// <summary>
        /// A post holds at most one attachment, described by the single attach_type, item index,
        /// item type and count fields.
        /// </summary>
        public byte attach_type;
        public int attach_item_index;
        public int attach_item_type;
        public int attach_item_count;
        public long quest_index;
        public int remain_sec;
        public int day_count;
    }

    [Serializable]
    public class GuildPostData
    {
        public int post_sn;
        public int post_type;
        public int reward_type;
        public int reward_count;
    }

    [Serializable]
    public class Req_GuildPostGet
    {
        public long post_sn;
    }

    [Serializable]
    public class GuildRewardListData
    {
        public long character_sn;
        public string character_name;
        public int character_lev;
        public int grade;
        public int reward_gem;
        public int contribution;
        public int is_get_reward = 0; // 우편으로 보낼때 필요함 
    }
    #endregion

    #region Collection(수집)
    [Serializable]
    public class CollectionData
    {
        public int collect_index;
        /// <summary>
        /// CollectionData names its fields collect_*, while Req_CollectionSuccess uses
        /// collection_*, so the JSON keys differ between the two even though the values match.
        /// </summary>
        public byte collect_type;
        public byte collect_grade;
    }

    [Serializable]
    public class Req_CollectionList
    {
        public Req_CollectionList()
        {

        }
    }

    [Serializable]
    public class Req_CollectionSuccess
    {
        public int collection_index; // 수집액션 인덱스
        public byte collection_type; // 수집액션 타입
        public byte collection_grade;// 수집 성공시 장비했던 아이템 등급

        public Req_CollectionSuccess()
        {
        }
    }
    #endregion

    #region Dungeon(검은장막, 던전, 길드레이드)
    [Serializable]
    public class DungeonInfoData
    {
        public int dungeon_sn;
        public int dungeon_index;

        /// <summary>
        /// All four spawn lists start empty, so a dungeon with no entries of one kind still
        /// serializes an empty array.
        /// </summary>
        public List<SpawnMonsterData> monster_data = new List<SpawnMonsterData>();
        public List<SpawnItemBoxData> item_data = new List<SpawnItemBoxData>();
        public List<SpawnObjectData> object_data = new List<SpawnObjectData>();
        public List<SpawnBossData> boss_data = new List<SpawnBossData>();
    }
    #endregion

    #region EncryptionData(암복호화된 데이터)
    [Serializable]
    public class PurePacket
    {
        /// <summary>
        /// pid is the numeric PACKET_ID value of the wrapped class; packet is that object's JSON
        /// text, so the envelope's JSON holds a string that itself contains escaped JSON.
        /// </summary>
        public int pid;
        public string packet;

        public PurePacket()
        {
        }

        /// <summary>
        /// T is fixed at compile time, so the [Serializable] check reads the declared type, while
        /// the pid comes from the runtime object; where T : new() requires a public parameterless
        /// constructor. Example: Create(new Req_CrackJoin{crack_index = 5}) yields pid =
        /// (int)PACKET_ID.Req_CrackJoin and packet holding crack_index 5 as JSON.
        /// </summary>
        public static PurePacket Create<T>(T _packet) where T : new()
        {
            Type type = _packet.GetType();

            // The check runs before anything is serialized, so a class without the attribute
            // throws System.Exception and no envelope is built.
            if (!Attribute.IsDefined(typeof(T), typeof(System.SerializableAttribute))) throw new System.Exception("Packet class should be serialized."); // 패킷 클래스는 시리얼라이즈 되어져야한다.

            // The pid comes from _packet.ToString(). Without an override, that is the full type
            // name, for example "WelvaDex.Req_Login". If a packet class overrides ToString, the
            // lookup uses that text instead.
            return new PurePacket()
            {
                pid = GetPID(_packet.ToString()),
                packet = JsonHelper.Serialize<T>(_packet)
            };
        }

        /// <summary>
        /// _packet_name is split on '.', and element [1] is taken as the enum member name. For
        /// "WelvaDex.Req_Login", that gives "Req_Login". This works only for types directly in a
        /// one-part namespace and not nested in another class. If there is no dot, str[1] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static int GetPID(string _packet_name) // 패킷 베이스가 메타에서 가져옴
        {
            var str = _packet_name.Split('.');
            // Enum.Parse here is case-sensitive and throws ArgumentException when no member has
            // that name, so any class sent through Create needs a PACKET_ID member with exactly
            // its name.
            PACKET_ID pID = (PACKET_ID)Enum.Parse(typeof(PACKET_ID), str[1]);

            return pID.Parse<int>(0);//기본값 0;
        }

        /// <summary>
        /// The caller must choose T to match the pid of the received envelope; the attribute check
        /// mirrors the one in Create, but T needs no parameterless constructor here.
        /// </summary>
        public T GetPacket<T>()
        {
            if (!Attribute.IsDefined(typeof(T), typeof(System.SerializableAttribute))) throw new System.Exception("Packet class should be serialized."); // 패킷 클래스는 시리얼라이즈 되어져야한다.

            return JsonHelper.Deserialize<T>(packet);
        }

        /// <summary>
        /// Both pid and the inner JSON string are serialized together and then encrypted, so the
        /// result is one string from which neither field can be read until it is decrypted.
        /// </summary>
        public string Serialize()
        {

            return Security.AESEncrypt(JsonHelper.Serialize<PurePacket>(this));
        }

        /// <summary>
        /// Reverses Serialize: decrypts first, then parses the envelope; packet stays JSON text
        /// until GetPacket&lt;T&gt; is called with the right type.
        /// </summary>
        public static PurePacket Deserialize(string _serializedString)
        {
            return JsonHelper.Deserialize<PurePacket>(Security.AESDecrypt(_serializedString));
        }
    }
    #endregion

    #region ETC(기타)
    [Serializable]
    public class Req_SignOut //회원탈퇴 대입값 없음
    {
        public Req_SignOut()
        {

        }
    }
    #endregion

    #region Inventory(인벤토리)

    [Serializable]
    public class Req_GetInventoryData
    {
        public Req_GetInventoryData()
        {

        }
    }
    [Serializable]
    public class InventoryData
    {
        /// <summary>
        /// inven_sn identifies one owned item instance, while item_index identifies its kind; the
        /// same long serial is what Req_ItemLock, Req_ItemChange and the ItemSetData slots send.
        /// </summary>
        public long inven_sn;
        public bool is_lock = false;
        public int item_index;
        public int get_item_count;
        public int item_type;
        public int item_count;
        public int item_state;
        public int item_exp;
        public int bonusattack = 0; // 공격력 보너스
        public int bonuselement = 0; // 원소력 보너스
        public int bonusabnormal = 0; // 상태이상력 보너스
        public int transcendence_exp = 0; // 초월 경험치 (성급, 초월 단계)
        public int transcendence_level = 0; // 초월 단계
        /// <summary>
        /// Socket and skill lists start empty, so an item without any still serializes two empty
        /// arrays.
        /// </summary>
        public List<SocketData> items_socket = new List<SocketData>();
        public List<SkillData> items_skill = new List<SkillData>();
    }

    [Serializable]
    public class ItemData
    {
        /// <summary>
        /// A smaller four-field form of InventoryData used in the material lists of compose,
        /// upgrade, reset, experience and drop requests.
        /// </summary>
        public long inven_sn;
        public int item_index;
        public int item_type;
        public int item_count;
    }
    

    [Serializable]
    public class Req_ItemEnchantReg
    {
        /// <summary>
        /// Names both the target item and the shard by serial and index, plus a byte slot number (0
        /// to 255); Req_ItemEnchantDel omits shard_inven_sn and identifies the shard by slot.
        /// </summary>
        public long inven_sn;
        public int item_index;
        public long shard_inven_sn;
        public int shard_item_index;
        public byte shard_slot_num;
    }

    [Serializable]
    public class Req_ItemEnchantDel
    {
        public long inven_sn;
        public int item_index;
        public int shard_item_index;
        public byte shard_slot_num;
    }

    [Serializable]
    public class Req_GetIteminBox
    {
        public long inven_sn;
        public int item_index;

        public Req_GetIteminBox()
        {

        }
    }

    [Serializable]
    public class Req_ItemMaterialBuy // 가챠
    {
        public int item_index;
        /// <summary>
        /// buy_count is an int, so one request can ask for up to int.MaxValue units.
        /// </summary>
        public int buy_count;

        public Req_ItemMaterialBuy()
        {
        }
    }

    [Serializable]
    public class Req_ItemLock // 아이템 잠금
    {
        public long inven_sn;
        /// <summary>
        /// Sends the lock state for a single inventory serial; no other item fields are needed.
        /// </summary>
        public bool islock;

        public Req_ItemLock()
        {
        }
    }

    [Serializable]
    public class Req_ChangeItemSkill // 아이템 스킬 변경
    {
        /// <summary>
        /// This and the two shard slot requests below are keyed only by the item's inventory
        /// serial.
        /// </summary>
        public long inven_sn;
        public Req_ChangeItemSkill()
        {
        }
    }

    [Serializable]
    public class Req_BuyShardSlot // 조각 슬롯 구매
    {
        public long inven_sn;
        public Req_BuyShardSlot()
        {
        }
    }
    [Serializable]
    public class Req_BuyLimitShardSlot //  조각 슬롯 추가 구매
    {
        public long inven_sn;
        public Req_BuyLimitShardSlot()
        {
        }
    }

    [Serializable]
    public class Req_ComposeItem // 조합
    {
        /// <summary>
        /// compose_main starts as a new ItemData, so it is never null even when unset, and both
        /// material lists start empty.
        /// </summary>
        public ItemData compose_main = new ItemData(); // 조합 주재료 (아이템)
        public List<ItemData> compose_sub = new List<ItemData>(); // 조합 부재료 (각인석 or 천외의조각)
        public List<ItemData> compose_material = new List<ItemData>(); // 조합 재료

        public Req_ComposeItem()
        {
        }
    }

    [Serializable]
    public class Req_ItemUpgrade
    {
        public long inven_sn; // 아이템 인벤 시리얼
        public int item_index; // 아이템 인덱스
        public int level_point; // 강제 레벨업 하고싶은 포인트를 적어줘
        /// <summary>
        /// Materials are passed as a list of ItemData entries, each with its own count.
        /// </summary>
        public List<ItemData> ugr_stone = new List<ItemData>(); // 강화 굴러가는 강화재료들
    }

    [Serializable]
    public class Req_BonusPassiveUpgrade // 보너스 패시브 강화
    {
        public int type; // 카테고리 보너스,등급업 타입 선택
        /// <summary>
        /// item_main sends the whole InventoryData of the item being raised, not just its serial,
        /// together with the materials list.
        /// </summary>
        public InventoryData item_main = new InventoryData(); // 강화되는 아이템
        public List<ItemData> item_material = new List<ItemData>(); // 강화 재료
    }

    [Serializable]
    public class Req_BounsReset // 보너스 패시브 초기화
    {
        /// <summary>
        /// The class name is spelled as it stands; GetPID needs a PACKET_ID member with exactly
        /// this spelling.
        /// </summary>
        public List<ItemData> bonusreset_material = new List<ItemData>(); // 초기화 재료
        public ItemData bonusreset_item = new ItemData(); // 초기화 아이템
    }

    [Serializable]
    public class Req_ItemUpgradeExp
    {
        /// <summary>
        /// Each entry in use_item names an experience item and how many of it are used.
        /// </summary>
        public List<ItemData> use_item = new List<ItemData>(); // 사용되는 경험치 아이템
    }

    [Serializable]
    public class Req_BlackMarketList
    {
        /// <summary>
        /// Defaults to false, so a caller has to set it to true explicitly to ask for a refreshed
        /// list.
        /// </summary>
        public bool is_refresh_market_list = false;
    }

    [Serializable]
    public class Req_BlackMarketRefresh
    {
        public Req_BlackMarketRefresh()
        {
        }
    }
    #endregion

    #region InventoryPreset(프리셋 설정)
    [Serializable]
    public class ItemSetData
    {
        /// <summary>
        /// set_sn is an int, matching Req_Setdelete.set_sn; each equipment slot holds a long
        /// inventory serial in the same form as InventoryData.inven_sn and starts at 0.
        /// </summary>
        public int set_sn = 0; // 장비 조합 인덱스
        /// <summary>
        /// set_name has no initializer, so it stays null unless a name is given.
        /// </summary>
        public string set_name; // 장비 조합 명칭
        public int set_num = 0; // 프리셋 착용한 인덱스
        public long weapon = 0; // 착용한 무기 시리얼 넘버
        public long head = 0; // 착용한 머리 시리얼 넘버
        public long upper = 0; // 착용한 상의 시리얼 넘버
        public long lower = 0; // 착용한 하의 시리얼 넘버
        public long gloves = 0; // 착용한 장갑 시리얼 넘버
        public long boots = 0; // 착용한 부츠 시리얼 넘버
        public long cape = 0; // 착용한 망토 시리얼 넘버
        public long necklace = 0; // 착용한 목걸이 시리얼 넘버
        public long ring = 0; // 착용한 반지 시리얼 넘버
        public long bracelet = 0; // 착용한 팔찌 시리얼 넘버
    }

    [Serializable]
    public class Req_ItemSetSave
    {
        /// <summary>
        /// itemdata has no initializer and stays null until the caller assigns an ItemSetData.
        /// </summary>
        public ItemSetData itemdata;
    }
    #endregion

    #region IAP(인앱결제)
    [Serializable]
    public class Req_InAppPurchase
    {
        //받지 않는 데이터에 대해서는 다음과 같은 주석을 필히 달아줄 것.
        // ios 영수증 정보 리시브용1 : 에플결제
        [System.ComponentModel.Description("현금결제때만 대입하세요")]
        public string receipt_bytes = string.Empty;
        // ios 영수증 정보 리시브용2 : 에플결제
        [System.ComponentModel.Description("현금결제때만 대입하세요")]
        public string message_json = string.Empty;
        // ios 영수증 정보 리시브용3 : 에플결제
        [System.ComponentModel.Description("현금결제때만 대입하세요")]
        public string signature = string.Empty;
        // 패키지
        [System.ComponentModel.Description("상품 index 를 문자형으로 대입하세요")]
        public string SKU = string.Empty;
        // 실제결제 아이템이면 무조건 필요함 : 공식 입력이 아닌 함수 추가로 다른 디바이스에 대한 자동 송신.
        [System.ComponentModel.Description("현금결제때만 대입하세요")]
        public byte device_type; //  0 : ios , 1 : 안드로이드 , 2 : PC , ios 일떈 마켓에서 컬럼을 제거
        public Req_InAppPurchase()
        {
        }
    }
    #endregion

    #region Dungeon(검은장막, 던전, 길드레이드)
    [Serializable]
    public class DungeonListData
    {
        public int dungeon_index;
        /// <summary>
        /// A new entry starts with no remaining time and one try.
        /// </summary>
        public int dungeon_remain_time = 0;
        public int dungeon_try_count = 1;
    }

    [Serializable]
    public class Req_GetDungeonList
    {
        public Req_GetDungeonList()
        {

        }
    }

    [Serializable]
    public class Req_CreateDungeon
    {
        public int dungeon_index; //int	던전 인덱스
        public int dungeon_lev; // int	던전 레벨
        /// <summary>
        /// buy_type uses the TradeType enum, while the consumable requests below carry trade_type
        /// as a raw int.
        /// </summary>
        public TradeType buy_type;

        public Req_CreateDungeon()
        {

        }
    }

    [Serializable]
    public class Req_UpdateDungeon
    {
        public Req_UpdateDungeon()
        {

        }
    }

    [Serializable]
    public class Req_FailDungeon
    {
        /// <summary>
        /// The failure request reports only achievement progress; the dungeon itself is not named
        /// in it.
        /// </summary>
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    [Serializable]
    public class Req_CreateDespair
    {
        public int despair_index; //int 검은장막 인덱스v
        public int despair_lev; // int 검은장막 레벨

        public Req_CreateDespair()
        {

        }
    }

    [Serializable]
    public class Req_GetDespairList
    {
        public Req_GetDespairList()
        {

        }
    }

    [Serializable]
    public class Req_DespairUseConsumable
    {
        /// <summary>
        /// Req_DespairUseConsumable and Req_DungeonUseConsumable have identical fields but stay
        /// separate classes, because the pid comes from the class name and so tells the two apart.
        /// </summary>
        public int use_type;
        public int trade_type;
    }

    [Serializable]
    public class Req_DungeonUseConsumable
    {
        public int use_type;
        public int trade_type;
    }

    [Serializable]
    public class Req_FailDespair
    {
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    [Serializable]
    public class Req_DespairRankList
    {
        public byte league_type;
    }

    [Serializable]
    public class DespairRankData
    {
        public int league;
        public int rank_no;
        /// <summary>
        /// character_sn is an int here, while most records carry it as a long, so serials above
        /// int.MaxValue cannot be held in this field.
        /// </summary>
        public int character_sn;
        public string character_name;
        public int soul_point;
        public int last_floor;
        public int guild_emblem; //길드 엠블렘
        public string guild_name;//길드 이름
    }

    [Serializable]
    public class Req_GuildRaidBossCreate
    {
        public int boss_index;
        public byte boss_level;
        /// <summary>
        /// friends holds character serials as longs; the list starts empty, so a solo request sends
        /// an empty array.
        /// </summary>
        public List<long> friends = new List<long>();
    }

    [Serializable]
    public class Req_GuildRaidBossEnd
    {
        public int boss_index;
        public byte boss_level;
    }

    [Serializable]
    public class Req_GuildRaidBossFinish
    {
        public int attack_damage;
        /// <summary>
        /// helper has no initializer, unlike the two lists after it, so it is null unless the
        /// caller assigns a list.
        /// </summary>
        public List<GuildBossDamageData> helper;
        public List<ItemData> items_drop = new List<ItemData>();
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    [Serializable]
    public class GuildBossDamageData
    {
        public long character_sn;
        public int attack_damage;
    }

    [Serializable]
    public class Req_GuildRaidBossSpwan
    {
        public int boss_index;
        public byte boss_level;
    }

    [Serializable]
    public class Req_GuildRaidReward
    {
        public int boss_index;
        public byte boss_level;
    }

    [Serializable]
    public class Req_GuildRaidInfo
    {
        public Req_GuildRaidInfo()
        {

        }
    }

    [Serializable]
    public class GuildBossSpwanData
    {
        public int boss_index;
        public int remain_sec;
    }

    [Serializable]
    public class Req_GuildRaidMemberList
    {
        public Req_GuildRaidMemberList()
        {

        }
    }

    [Serializable]
    public class GuildBossMemberListData
    {
        public long character_sn;
        public string character_name;
        public int character_level;
        public int grade;
        public bool islogin;
        /// <summary>
        /// spwan_count is a byte, so it holds 0 to 255.
        /// </summary>
        public byte spwan_count;
    }

    [Serializable]
    public class Req_GuildRaidMemberContribution
    {
        public Req_GuildRaidMemberContribution()
        {

        }
    }

    [Serializable]
    public class GuildBossMemberContributionData
    {
        public long character_sn;
        public string character_name;
        public int character_level;
        public int grade;
        /// <summary>
        /// Contribution is reported as two separate int totals, attack_point and help_point, for
        /// each member.
        /// </summary>
        public int attack_point;
        public int help_point;
    }
    #endregion

    #region PVP
    [Serializable]
    public class Req_ArenaData
    {
    }

    //준비하거나 끝나거나 하면서 업데이트하면돼
    [Serializable]
    public class Req_ArenaEnd
    {
        /// <summary>
        /// match_type uses the MatchType enum; is_win and the achievement list complete the result.
        /// </summary>
        public MatchType match_type;
        public bool is_win;
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
        public Req_ArenaEnd()
        {
        }
    }

    // 보상 조회
    [Serializable]
    public class Req_GetWorldboss
    {
        public int boss_index;
        public Req_GetWorldboss()
        {
        }
    }

    [Serializable]
    public class Req_CreateWorldboss
    {
        public int boss_index;
        /// <summary>
        /// boss_grade is a byte, like the boss_level fields of the guild raid requests.
        /// </summary>
        public byte boss_grade;
        public Req_CreateWorldboss()
        {
        }
    }

    [Serializable]
    public class Req_FailWorldboss
    {
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }
    #endregion

    #region 랭킹
    [Serializable]
    public class Req_GetAchieveReward // 박스 보상획득
    {
        /// <summary>
        /// achieve_data starts as a new AchievementUpdateData, so its index, grade and count are 0
        /// until set.
        /// </summary>
        public AchievementUpdateData achieve_data = new AchievementUpdateData();
    }

    [Serializable]
    public class MyAchievementData //  내가 보유한 업적 정보
    {
        public int index;
        public int grade;
        public int current_complete_count;
        public int state;
        /// <summary>
        /// completed starts false, separate from state and current_complete_count.
        /// </summary>
        public bool completed = false;
    }
    #endregion

    #region Quest(퀘스트)
    [Serializable]
    public class Req_GetMyQuestList
    {
        public Req_GetMyQuestList()
        {
        }
    }
    [Serializable]
    public class MyQuestData
    {
        public int quest_index;
        /// <summary>
        /// Holds one QuestRankData per cleared level; the list starts empty.
        /// </summary>
        public List<QuestRankData> clear_rank_info = new List<QuestRankData>();
    }

    [Serializable]
    public class QuestRankData
    {
        public byte quest_level;
        public byte clear_Rank;
    }
    [Serializable]
    public class Req_MyShopInfo // 내 상점 가지고온거
    {
    }

    [Serializable]
    public class Req_CreateQuest
    {
        public int quest_index;
        public byte quest_level;
        /// <summary>
        /// Each new instance starts with QuestType.Normal converted to a byte by ParseByte, so
        /// callers set quest_type only for other quest types.
        /// </summary>
        public byte quest_type = QuestType.Normal.ParseByte();
    }
    [Serializable]
    public class Req_CreateSalvation
    {
        public int quest_index;
        public byte quest_level;
        /// <summary>
        /// Names the character to be helped by serial and the bone amount spent as an int.
        /// </summary>
        public long target_character_sn;
        public int use_bone;
    }

    [Serializable]
    public class Req_FailQuest
    {
        /// <summary>
        /// Per-comrade combat results travel alongside the achievement list, one ComradeCombatData
        /// per character.
        /// </summary>
        public List<ComradeCombatData> comrade_combat_datas = new List<ComradeCombatData>();
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    [Serializable]
    public class ComradeCombatData
    {
        public long character_sn;
        /// <summary>
        /// is_key starts false; the two counters are longs.
        /// </summary>
        public bool is_key = false; // 던전내 키캐릭터
        public long damageByCorrupt; // 각각받은 오염도
        public long killByCorrupts; // 처치한 오염체 갯수
    }

    [Serializable]
    public class Req_FailSalvation
    {
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }
    [Serializable]
    public class Req_GetSalvationList
    {
        public Req_GetSalvationList()
        {

        }
    }

    #endregion

    #region PlunderSystem(원정대모험추가입니다)

    [Serializable]
    public class Req_GetPlunderTarget
    {
        public int expedition_index;
    }

    [Serializable]
    public class Req_PlunderCreate
    {
        public long target_character_sn;
        public int expedition_index;
        /// <summary>
        /// is_retake starts false, so a first attempt needs no change; friends starts empty.
        /// </summary>
        public bool is_retake = false; //약탈재도전 가능상태 인지
        public List<long> friends = new List<long>(); //라이벌 
    }

    [Serializable]
    public class Req_PlunderDefenderEnd
    {
        public int expedition_index;
        public string plunder_name;
    }

    [Serializable]
    public class Req_PlunderShield
    {
        public int expedition_index;     //고정 (fixed) 7
        public int item_index;
    }

    [Serializable]
    public class Req_PlunderMessage
    {
        public byte plunder_message;     //고정 (fixed) 7
    }

    [Serializable]
    public class PlunderTarget
    {
        public int expedition_index;
        public int expedition_level;
        /// <summary>
        /// total_product is an int, while character_exp is a long.
        /// </summary>
        public int total_product;
        public long character_sn;
        public long character_exp;
        public string character_name;
        public bool isLogin; //로그인 여부
        public int guild_emblem; //길드 엠블렘
        public string guild_name;//길드 이름
    }

    [Serializable]
    public class Req_GetPlunder
    {
        public Req_GetPlunder()
        {

        }
    }

    [Serializable]
    public class ExpeditionInfo
    {
        public int expedition_index;
        public int expedition_level;
        /// <summary>
        /// total_sec and remain_sec are int second counts, the same pair ProcTimeInfo carries;
        /// expedition_status is a byte.
        /// </summary>
        public int total_sec;
        public int remain_sec;
        public int shield_remain_sec;
        public byte expedition_status;
        public string plunder_name;
    }

    [Serializable]
    public class Req_ExpeditionUpgrade
    {
        public int expedition_index;
        /// <summary>
        /// pay_type starts at 0x01 rather than 0, so an unset request still sends 1.
        /// </summary>
        public byte pay_type = 0x01;

        public Req_ExpeditionUpgrade()
        {

        }
    }

    [Serializable]
    public class Req_ExpeditionEnd
    {
        /// <summary>
        /// This field is named index, not expedition_index, so its JSON key differs from the other
        /// expedition requests.
        /// </summary>
        public int index;
    }

    [Serializable]
    public class Req_PlunderAttackerEnd
    {
        public int expedition_index;
    }

    [Serializable]
    public class Req_PlunderTaskInfo
    {
        public int expedition_index;

        public Req_PlunderTaskInfo()
        {

        }
    }

    [Serializable]
    public class Req_PlunderSuccess
    {
        /// <summary>
        /// quest starts as a five-element array of false, one flag per slot.
        /// </summary>
        public bool[] quest = new bool[5];
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();

    }

    [Serializable]
    public class Req_PlunderFail
    {
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    //---------------------------------------------------------------------
    #endregion

    [Serializable]
    public class Req_Bloodmemory
    {
        public int bm_index;
    }

    [Serializable]
    public class Req_CreateBloodmemory
    {
        /// <summary>
        /// Req_Bloodmemory and Req_CreateBloodmemory both carry only bm_index and are told apart by
        /// their pids.
        /// </summary>
        public int bm_index;

        public Req_CreateBloodmemory()
        {
        }
    }

    [Serializable]
    public class BloodMemoryInfo
    {
        public int status;
        public int bm_index;
        public int remain_sec;
    }

    [Serializable]
    public class Req_FailBloodmemory
    {
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    [Serializable]
    public class Req_BloodmemoryRankList
    {
        public int bm_index;
        public Req_BloodmemoryRankList()
        {

        }
    }

    [Serializable]
    public class BloodMemoryRankData
    {
        public int rank_no;
        public long character_sn;
        public string character_name;
        public int try_count;
        /// <summary>
        /// clear_time is a float; date_new_record defaults to DateTime.MinValue when unset.
        /// </summary>
        public float clear_time;
        public int try_count_new_record;
        public DateTime date_new_record;
        public int guild_emblem; //길드 엠블렘
        public string guild_name;//길드 이름
    }

    [Serializable]
    public class ProcTimeInfo
    {
        public int total_sec;//총 시간
        public int remain_sec;//남은 시간
    }

    [Serializable]
    public class Req_AddDevice
    {
        public string sns_sn; //R		FB 토큰 또는 구글 토큰
        public byte sns_type; //R		0x00=GUEST, 0x01=GOOGLE,0x02=APPLE,0x03=FACEBOOK
        public string sns_user_name; //R		사용자 이름 게스트는 nil로
        public string device_uid; //R		스트링의 길이만 검사함	 IOS=nil로, 안드로이드=디바이스고유ID넣음(16length)
        public byte device_type; // R		0x00=APPLE, 0x01=GOOGLE, 0x02=PC
        public string android_uid; //android만 있으면 됩니다. iOS는 필요 없음. 구독용 아이디(적어도 16자리 이상)
        /// <summary>
        /// code is a plain string with no initializer, so it stays null unless set.
        /// </summary>
        public string code; //		가입 코드
    }

    [Serializable]
    public class Req_FriendSummonReset
    {
    }

    [Serializable]
    public class Req_OptionControl
    {
        public int language_type; //언어 타입
        public bool push_all; //알림  
        public bool push_night;
        public byte device_type;
        /// <summary>
        /// reg_id is sent along with device_type and the push flags in one options request.
        /// </summary>
        public string reg_id;
    }

    [Serializable]
    public class Req_CrackList
    {
    }

    [Serializable]
    public class Req_Campzone
    {
    }

    [Serializable]
    public class Req_CrackOpen
    {
        public int crack_index;
        /// <summary>
        /// is_gem is a bool chosen by the caller for opening a crack.
        /// </summary>
        public bool is_gem;
    }

    [Serializable]
    public class Req_CrackJoin
    {
        public int crack_index;
    }

    [Serializable]
    public class Req_CreateCrack
    {
        public int crack_index;
        public byte crack_level;
        /// <summary>
        /// crack_level is a byte, and friends starts as an empty list of long serials, matching
        /// Req_GuildRaidBossCreate.
        /// </summary>
        public List<long> friends = new List<long>();
    }

    [Serializable]
    public class Req_FailCrack
    {
        public List<AchievementUpdateData> achieve_update_datas = new List<AchievementUpdateData>();
    }

    [Serializable]
    public class Req_CrackShareDel
    {
        public int crack_index;
    }

    [Serializable]
    public class BlackMarketDataRow // 발록상점 정보
    {
        /// <summary>
        /// Index is capitalized, so its JSON key differs in case from the lowercase fields
        /// elsewhere.
        /// </summary>
        public int Index;
    }


}
