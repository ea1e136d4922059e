/*
 * Holds the game's static lookup tables: name fragments, event thresholds, area and item names,
 * prices, earnings, descriptions, counting units, a pool of numbers and tip text, keyed by small
 * integer ids. Awake fills every table by calling each Set_ method. Each method builds a new
 * Dictionary or array in a local and only then assigns the static field, replacing whatever was
 * there. Because the fields are static, other scripts read them through the class name, but they
 * stay null until some instance's Awake has run. Device and food data are split across parallel
 * tables that share the same ids, so one item uses the same key in each table.
 */
using System.Collections.Generic;
using UnityEngine;


public class GameTextManager : MonoBehaviour
{
    /// <summary>
    /// Sixty single-character strings under keys 0–59, filled by Set_name.
    /// </summary>
    public static Dictionary<int, string> name_1;
    /// <summary>
    /// One hundred one- or two-character strings under keys 0–99; some values repeat, such as keys
    /// 1 and 34, which Dictionary allows because only keys must be unique.
    /// </summary>
    public static Dictionary<int, string> name_2;
    /// <summary>
    /// Keys 0–16 (17 entries); all three group tables are filled together by Set_group_name.
    /// </summary>
    public static Dictionary<int, string> group_name_1;
    /// <summary>
    /// Keys 0–17 (18 entries); keys 14 and 16 hold the same character.
    /// </summary>
    public static Dictionary<int, string> group_name_2;
    /// <summary>
    /// Keys 0–10 (11 entries).
    /// </summary>
    public static Dictionary<int, string> group_name_3;

    /// <summary>
    /// Thresholds read by NextYear_ActionManager.CheckEvent: key 0 for the roll every day gets,
    /// keys 1 and 2 for the extra day-11 and day-20 rolls.
    /// </summary>
    public static Dictionary<int, int> eventRatio;

    /// <summary>
    /// Three labels under keys 0–2.
    /// </summary>
    public static Dictionary<int, string> diannao_name;


    /// <summary>
    /// Six parallel device tables sharing keys 0–6; adding a device means adding the same key to
    /// each of them, or an indexer lookup for that key in a table that lacks it throws
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<int, string> device_name;
    public static Dictionary<int, int> device_cost;
    public static Dictionary<int, int> device_earn;
    public static Dictionary<int, int> device_dian;
    public static Dictionary<int, string> device_des;
    public static Dictionary<int, string> device_liang;

    /// <summary>
    /// Six parallel food tables sharing keys 0–12, kept in step the same way as the device tables.
    /// </summary>
    public static Dictionary<int, string> food_name;
    public static Dictionary<int, int> food_cost;
    public static Dictionary<int, int> food_earn;
    public static Dictionary<int, int> food_dian;
    public static Dictionary<int, string> food_des;
    public static Dictionary<int, string> food_liang;


    /// <summary>
    /// 189 values between 23 and 99, filled by Set_abilityNum.
    /// </summary>
    public static int[] abilityNum;

    /// <summary>
    /// Four entries under keys 0–3.
    /// </summary>
    public static Dictionary<int, string> gameName;
    /// <summary>
    /// Nine integers under keys 0–8.
    /// </summary>
    public static Dictionary<int, int> eventNum;
    /// <summary>
    /// Two entries: key 0 maps to 50 and key 1 to 100.
    /// </summary>
    public static Dictionary<int, int> zhaopinSalary;
    /// <summary>
    /// One entry, key 0, holding multi-paragraph text.
    /// </summary>
    public static Dictionary<int, string> gameTips;

    // Start is called before the first frame update
    void Awake()
    {
        // Awake runs before any Start in the same scene load, so Start methods elsewhere can read
        // these tables; no Set_ method reads another table, so the order of these calls does not
        // matter.
        Set_name();
        Set_group_name();
        Set_eventRatio();
        Set_diannaoName();
        Set_deviceName();
        Set_deviceCost();
        Set_deviceEarn();
        Set_deviceDian();
        Set_deviceDes();
        Set_deviceLiang();
        Set_foodName();
        Set_foodCost();
        Set_foodEarn();
        Set_foodDian();
        Set_foodDes();
        Set_foodLiang();
        Set_abilityNum();
        Set_gameName();
        Set_eventNum();
        Set_zhaopinSalary();
        Set_gameTips();
    }
    /// <summary>
    /// Builds both name tables in locals and assigns each field only after its table is complete,
    /// so a field never points at a partly filled table.
    /// </summary>
    public static void Set_name()
    {
        Dictionary<int, string> name_1_Dictionary = new Dictionary<int, string>();
        // Keys run 0–59 with no gaps, so any int in that range is valid and any other throws
        // KeyNotFoundException through the indexer; Add itself throws ArgumentException if a key
        // is repeated.
        name_1_Dictionary.Add(0, "李");
        name_1_Dictionary.Add(1, "王");
        name_1_Dictionary.Add(2, "张");
        name_1_Dictionary.Add(3, "刘");
        name_1_Dictionary.Add(4, "陈");
        name_1_Dictionary.Add(5, "杨");
        name_1_Dictionary.Add(6, "赵");
        name_1_Dictionary.Add(7, "黄");
        name_1_Dictionary.Add(8, "周");
        name_1_Dictionary.Add(9, "吴");
        name_1_Dictionary.Add(10, "徐");
        name_1_Dictionary.Add(11, "孙");
        name_1_Dictionary.Add(12, "胡");
        name_1_Dictionary.Add(13, "朱");
        name_1_Dictionary.Add(14, "高");
        name_1_Dictionary.Add(15, "林");
        name_1_Dictionary.Add(16, "何");
        name_1_Dictionary.Add(17, "郭");
        name_1_Dictionary.Add(18, "马");
        name_1_Dictionary.Add(19, "罗");
        name_1_Dictionary.Add(20, "梁");
        name_1_Dictionary.Add(21, "宋");
        name_1_Dictionary.Add(22, "郑");
        name_1_Dictionary.Add(23, "谢");
        name_1_Dictionary.Add(24, "韩");
        name_1_Dictionary.Add(25, "唐");
        name_1_Dictionary.Add(26, "冯");
        name_1_Dictionary.Add(27, "于");
        name_1_Dictionary.Add(28, "董");
        name_1_Dictionary.Add(29, "萧");
        name_1_Dictionary.Add(30, "程");
        name_1_Dictionary.Add(31, "柴");
        name_1_Dictionary.Add(32, "袁");
        name_1_Dictionary.Add(33, "邓");
        name_1_Dictionary.Add(34, "许");
        name_1_Dictionary.Add(35, "傅");
        name_1_Dictionary.Add(36, "沈");
        name_1_Dictionary.Add(37, "曾");
        name_1_Dictionary.Add(38, "彭");
        name_1_Dictionary.Add(39, "吕");
        name_1_Dictionary.Add(40, "苏");
        name_1_Dictionary.Add(41, "卢");
        name_1_Dictionary.Add(42, "蒋");
        name_1_Dictionary.Add(43, "蔡");
        name_1_Dictionary.Add(44, "贾");
        name_1_Dictionary.Add(45, "丁");
        name_1_Dictionary.Add(46, "魏");
        name_1_Dictionary.Add(47, "薛");
        name_1_Dictionary.Add(48, "叶");
        name_1_Dictionary.Add(49, "阎");
        name_1_Dictionary.Add(50, "余");
        name_1_Dictionary.Add(51, "潘");
        name_1_Dictionary.Add(52, "杜");
        name_1_Dictionary.Add(53, "戴");
        name_1_Dictionary.Add(54, "夏");
        name_1_Dictionary.Add(55, "钟");
        name_1_Dictionary.Add(56, "汪");
        name_1_Dictionary.Add(57, "田");
        name_1_Dictionary.Add(58, "任");
        name_1_Dictionary.Add(59, "姜");
        name_1 = name_1_Dictionary;

        // Keys 0–99 here, a wider range than name_1's 0–59, so an index valid for this table may
        // not be valid for name_1.
        Dictionary<int, string> name_2_Dictionary = new Dictionary<int, string>();
        name_2_Dictionary.Add(0, "俊杰");
        name_2_Dictionary.Add(1, "波");
        name_2_Dictionary.Add(2, "广亮");
        name_2_Dictionary.Add(3, "济");
        name_2_Dictionary.Add(4, "月");
        name_2_Dictionary.Add(5, "俊");
        name_2_Dictionary.Add(6, "勇");
        name_2_Dictionary.Add(7, "楠");
        name_2_Dictionary.Add(8, "杰");
        name_2_Dictionary.Add(9, "瑞宣");
        name_2_Dictionary.Add(10, "亮");
        name_2_Dictionary.Add(11, "宇");
        name_2_Dictionary.Add(12, "建永");
        name_2_Dictionary.Add(13, "睿明");
        name_2_Dictionary.Add(14, "宗山");
        name_2_Dictionary.Add(15, "斌");
        name_2_Dictionary.Add(16, "靖宇");
        name_2_Dictionary.Add(17, "超");
        name_2_Dictionary.Add(18, "嘉");
        name_2_Dictionary.Add(19, "阳");
        name_2_Dictionary.Add(20, "洁");
        name_2_Dictionary.Add(21, "文东");
        name_2_Dictionary.Add(22, "佳");
        name_2_Dictionary.Add(23, "海");
        name_2_Dictionary.Add(24, "晶");
        name_2_Dictionary.Add(25, "永");
        name_2_Dictionary.Add(26, "鹏飞");
        name_2_Dictionary.Add(27, "雅");
        name_2_Dictionary.Add(28, "林");
        name_2_Dictionary.Add(29, "健");
        name_2_Dictionary.Add(30, "珂");
        name_2_Dictionary.Add(31, "文玉");
        name_2_Dictionary.Add(32, "洋");
        name_2_Dictionary.Add(33, "卓");
        name_2_Dictionary.Add(34, "波");
        name_2_Dictionary.Add(35, "希平");
        name_2_Dictionary.Add(36, "立峰");
        name_2_Dictionary.Add(37, "嘉琪");
        name_2_Dictionary.Add(38, "云");
        name_2_Dictionary.Add(39, "志强");
        name_2_Dictionary.Add(40, "小艺");
        name_2_Dictionary.Add(41, "骏");
        name_2_Dictionary.Add(42, "鹏");
        name_2_Dictionary.Add(43, "磊");
        name_2_Dictionary.Add(44, "哲");
        name_2_Dictionary.Add(45, "松");
        name_2_Dictionary.Add(46, "玉玲");
        name_2_Dictionary.Add(47, "丹");
        name_2_Dictionary.Add(48, "启明");
        name_2_Dictionary.Add(49, "佳");
        name_2_Dictionary.Add(50, "余");
        name_2_Dictionary.Add(51, "大方");
        name_2_Dictionary.Add(52, "玉华");
        name_2_Dictionary.Add(53, "芬");
        name_2_Dictionary.Add(54, "江波");
        name_2_Dictionary.Add(55, "琪");
        name_2_Dictionary.Add(56, "宏");
        name_2_Dictionary.Add(57, "田");
        name_2_Dictionary.Add(58, "文文");
        name_2_Dictionary.Add(59, "姜");
        name_2_Dictionary.Add(60, "向辉");
        name_2_Dictionary.Add(61, "清洋");
        name_2_Dictionary.Add(62, "燕红");
        name_2_Dictionary.Add(63, "金月");
        name_2_Dictionary.Add(64, "景阳");
        name_2_Dictionary.Add(65, "子涵");
        name_2_Dictionary.Add(66, "正浩");
        name_2_Dictionary.Add(67, "新开");
        name_2_Dictionary.Add(68, "小菲");
        name_2_Dictionary.Add(69, "海燕");
        name_2_Dictionary.Add(70, "洋洋");
        name_2_Dictionary.Add(71, "蕾");
        name_2_Dictionary.Add(72, "凌云");
        name_2_Dictionary.Add(73, "万里");
        name_2_Dictionary.Add(74, "辉");
        name_2_Dictionary.Add(75, "兆君");
        name_2_Dictionary.Add(76, "源");
        name_2_Dictionary.Add(77, "柔");
        name_2_Dictionary.Add(78, "少飞");
        name_2_Dictionary.Add(79, "明");
        name_2_Dictionary.Add(80, "小双");
        name_2_Dictionary.Add(81, "心远");
        name_2_Dictionary.Add(82, "小龙");
        name_2_Dictionary.Add(83, "一飞");
        name_2_Dictionary.Add(84, "诚诚");
        name_2_Dictionary.Add(85, "仲文");
        name_2_Dictionary.Add(86, "宪君");
        name_2_Dictionary.Add(87, "珠霞");
        name_2_Dictionary.Add(88, "晓天");
        name_2_Dictionary.Add(89, "元庆");
        name_2_Dictionary.Add(90, "林良");
        name_2_Dictionary.Add(91, "红霞");
        name_2_Dictionary.Add(92, "仲礼");
        name_2_Dictionary.Add(93, "雅春");
        name_2_Dictionary.Add(94, "日胜");
        name_2_Dictionary.Add(95, "春城");
        name_2_Dictionary.Add(96, "雯雯");
        name_2_Dictionary.Add(97, "雅彤");
        name_2_Dictionary.Add(98, "秋燕");
        name_2_Dictionary.Add(99, "一峰");
        name_2 = name_2_Dictionary;
    }


    /// <summary>
    /// Fills three independent tables of 17, 18 and 11 entries; an index valid for one is not
    /// always valid for another, e.g. 15 works for the first two but throws on group_name_3.
    /// </summary>
    public static void Set_group_name()
    {
        Dictionary<int, string> group_name_1Dict = new Dictionary<int, string>();
        group_name_1Dict.Add(0, "东");
        group_name_1Dict.Add(1, "西");
        group_name_1Dict.Add(2, "南");
        group_name_1Dict.Add(3, "北");
        group_name_1Dict.Add(4, "中");
        group_name_1Dict.Add(5, "红");
        group_name_1Dict.Add(6, "白");
        group_name_1Dict.Add(7, "大");
        group_name_1Dict.Add(8, "双");
        group_name_1Dict.Add(9, "天");
        group_name_1Dict.Add(10, "汉");
        group_name_1Dict.Add(11, "长");
        group_name_1Dict.Add(12, "沙");
        group_name_1Dict.Add(13, "沧");
        group_name_1Dict.Add(14, "平");
        group_name_1Dict.Add(15, "高");
        group_name_1Dict.Add(16, "百");
        group_name_1 = group_name_1Dict;

        Dictionary<int, string> group_name_2Dict = new Dictionary<int, string>();
        group_name_2Dict.Add(0, "庆");
        group_name_2Dict.Add(1, "门");
        group_name_2Dict.Add(2, "河");
        group_name_2Dict.Add(3, "山");
        group_name_2Dict.Add(4, "台");
        group_name_2Dict.Add(5, "江");
        group_name_2Dict.Add(6, "石");
        group_name_2Dict.Add(7, "兰");
        group_name_2Dict.Add(8, "城");
        group_name_2Dict.Add(9, "庄");
        group_name_2Dict.Add(10, "溪");
        group_name_2Dict.Add(11, "原");
        group_name_2Dict.Add(12, "峰");
        group_name_2Dict.Add(13, "州");
        group_name_2Dict.Add(14, "阳");
        group_name_2Dict.Add(15, "川");
        // Same value as key 14; both keys remain, so this character fills two of the 18 slots.
        group_name_2Dict.Add(16, "阳");
        group_name_2Dict.Add(17, "湖");
        group_name_2 = group_name_2Dict;

        Dictionary<int, string> group_name_3Dict = new Dictionary<int, string>();
        group_name_3Dict.Add(0, "第一");
        group_name_3Dict.Add(1, "第二");
        group_name_3Dict.Add(2, "第三");
        group_name_3Dict.Add(3, "第四");
        group_name_3Dict.Add(4, "第五");
        group_name_3Dict.Add(5, "第六");
        group_name_3Dict.Add(6, "第七");
        group_name_3Dict.Add(7, "第八");
        group_name_3Dict.Add(8, "第九");
        group_name_3Dict.Add(9, "人民");
        group_name_3Dict.Add(10, "中心");
        group_name_3 = group_name_3Dict;
    }


    /// <summary>
    /// CheckEvent compares Random.Range(1, 100), which returns 1–99, against these with &lt;=, so a
    /// threshold of 70 passes on 70 of the 99 possible rolls and 0 would never pass.
    /// </summary>
    public static void Set_eventRatio()
    {
        Dictionary<int, int> eventRatioDictionary = new Dictionary<int, int>();
        // Key 0 is the threshold for the roll made for every day: 10 of 99 rolls pass.
        eventRatioDictionary.Add(0, 10);
        //英雄联盟冠军的事件
        eventRatioDictionary.Add(1, 70);
        //寒冷冬天的事件
        eventRatioDictionary.Add(2, 50);
        eventRatio = eventRatioDictionary;
    }

    public static void Set_diannaoName()
    {
        Dictionary<int, string> diannaoNameDictionary = new Dictionary<int, string>();
        diannaoNameDictionary.Add(0, "VIP上网区");
        diannaoNameDictionary.Add(1, "豪华上网区");
        diannaoNameDictionary.Add(2, "普通上网区");
        diannao_name = diannaoNameDictionary;
    }

    /// <summary>
    /// Device key 0 traced across the tables: cost 10000, earn 100, dian 3, unit "台".
    /// </summary>
    public static void Set_deviceName()
    {
        Dictionary<int, string> deviceNameDictionary = new Dictionary<int, string>();
        deviceNameDictionary.Add(0, "高配置电脑");
        deviceNameDictionary.Add(1, "中配置电脑");
        deviceNameDictionary.Add(2, "低配置电脑");
        deviceNameDictionary.Add(3, "空调");
        deviceNameDictionary.Add(4, "扫帚");
        deviceNameDictionary.Add(5, "拖把");
        deviceNameDictionary.Add(6, "电警棍");
        device_name = deviceNameDictionary;
    }

    /// <summary>
    /// Costs range from 20 (key 4) to 10000 (key 0).
    /// </summary>
    public static void Set_deviceCost()
    {
        Dictionary<int, int> deviceCostDictionary = new Dictionary<int, int>();
        deviceCostDictionary.Add(0, 10000);
        deviceCostDictionary.Add(1, 5000);
        deviceCostDictionary.Add(2, 2000);
        deviceCostDictionary.Add(3, 1000);
        deviceCostDictionary.Add(4, 20);
        deviceCostDictionary.Add(5, 30);
        deviceCostDictionary.Add(6, 100);
        device_cost = deviceCostDictionary;
    }

    /// <summary>
    /// Only keys 0–2 have a nonzero value: 100, 50 and 20; keys 3–6 are 0.
    /// </summary>
    public static void Set_deviceEarn()
    {
        Dictionary<int, int> deviceEarnDictionary = new Dictionary<int, int>();
        deviceEarnDictionary.Add(0, 100);
        deviceEarnDictionary.Add(1, 50);
        deviceEarnDictionary.Add(2, 20);
        deviceEarnDictionary.Add(3, 0);
        deviceEarnDictionary.Add(4, 0);
        deviceEarnDictionary.Add(5, 0);
        deviceEarnDictionary.Add(6, 0);
        device_earn = deviceEarnDictionary;
    }

    /// <summary>
    /// Key 3 has the largest value, 5, though its earn entry is 0; keys 4–6 are 0.
    /// </summary>
    public static void Set_deviceDian()
    {
        Dictionary<int, int> deviceDianDictionary = new Dictionary<int, int>();
        deviceDianDictionary.Add(0, 3);
        deviceDianDictionary.Add(1, 2);
        deviceDianDictionary.Add(2, 1);
        deviceDianDictionary.Add(3, 5);
        deviceDianDictionary.Add(4, 0);
        deviceDianDictionary.Add(5, 0);
        deviceDianDictionary.Add(6, 0);
        device_dian = deviceDianDictionary;
    }

    public static void Set_deviceDes()
    {
        Dictionary<int, string> deviceDesDictionary = new Dictionary<int,string>();
        deviceDesDictionary.Add(0, "高级配置、真皮座椅、包间，职业玩家的专属环境");
        deviceDesDictionary.Add(1, "中档配置、液晶屏幕、机械鼠标，普通玩家的选择");
        deviceDesDictionary.Add(2, "低档配置、网费优惠，常年通宵的骨灰级玩家的最爱");
        deviceDesDictionary.Add(3, "没空调热死个人，会导致口碑减少");
        deviceDesDictionary.Add(4, "没扫帚满地烟头，会导致口碑减少");
        deviceDesDictionary.Add(5, "拖把少了厕所脏兮兮，会导致口碑减少");
        deviceDesDictionary.Add(6, "打不付钱的顾客，打耍赖的流浪汉，打开挂的玩家");
        device_des = deviceDesDictionary;
    }

    /// <summary>
    /// Counting-unit strings per device key; keys 0–3 share "台", key 4 uses "把", keys 5–6 use "个".
    /// </summary>
    public static void Set_deviceLiang()
    {
        Dictionary<int, string> deviceLiangDictionary = new Dictionary<int, string>();
        deviceLiangDictionary.Add(0, "台");
        deviceLiangDictionary.Add(1, "台");
        deviceLiangDictionary.Add(2, "台");
        deviceLiangDictionary.Add(3, "台");
        deviceLiangDictionary.Add(4, "把");
        deviceLiangDictionary.Add(5, "个");
        deviceLiangDictionary.Add(6, "个");
        device_liang = deviceLiangDictionary;
    }

    /// <summary>
    /// Food keys 0–12; key 0 stands apart in every food table, e.g. cost 200, earn 30, dian 3.
    /// </summary>
    public static void Set_foodName()
    {
        Dictionary<int, string> foodNameDictionary = new Dictionary<int, string>();
        foodNameDictionary.Add(0, "水果机");
        foodNameDictionary.Add(1, "王老吉");
        foodNameDictionary.Add(2, "红牛");
        foodNameDictionary.Add(3, "康师傅绿茶");
        foodNameDictionary.Add(4, "统一冰红茶");
        foodNameDictionary.Add(5, "娃哈哈营养快线");
        foodNameDictionary.Add(6, "雪碧");
        foodNameDictionary.Add(7, "可口可乐");
        foodNameDictionary.Add(8, "脉动");
        foodNameDictionary.Add(9, "果粒橙");
        foodNameDictionary.Add(10, "汇源果汁");
        foodNameDictionary.Add(11, "雀巢矿泉水");
        foodNameDictionary.Add(12, "统一方便面");
        food_name = foodNameDictionary;
    }

    /// <summary>
    /// Key 0 costs 200; keys 1–12 cost between 1 and 4.
    /// </summary>
    public static void Set_foodCost()
    {
        Dictionary<int, int> foodCostDictionary = new Dictionary<int, int>();
        foodCostDictionary.Add(0,200);
        foodCostDictionary.Add(1, 3);
        foodCostDictionary.Add(2, 4);
        foodCostDictionary.Add(3, 2);
        foodCostDictionary.Add(4, 2);
        foodCostDictionary.Add(5, 2);
        foodCostDictionary.Add(6, 2);
        foodCostDictionary.Add(7, 2);
        foodCostDictionary.Add(8, 3);
        foodCostDictionary.Add(9, 2);
        foodCostDictionary.Add(10, 4);
        foodCostDictionary.Add(11, 1);
        foodCostDictionary.Add(12, 3);
        food_cost = foodCostDictionary;
    }

    /// <summary>
    /// For keys 1–12 earn exceeds cost, e.g. key 2 costs 4 and earns 6, key 11 costs 1 and earns 2;
    /// key 0 earns 30 against a cost of 200.
    /// </summary>
    public static void Set_foodEarn()
    {
        Dictionary<int, int> foodEarnDictionary = new Dictionary<int, int>();
        foodEarnDictionary.Add(0, 30);
        foodEarnDictionary.Add(1, 5);
        foodEarnDictionary.Add(2, 6);
        foodEarnDictionary.Add(3, 5);
        foodEarnDictionary.Add(4, 5);
        foodEarnDictionary.Add(5, 5);
        foodEarnDictionary.Add(6, 5);
        foodEarnDictionary.Add(7, 5);
        foodEarnDictionary.Add(8, 6);
        foodEarnDictionary.Add(9, 6);
        foodEarnDictionary.Add(10, 6);
        foodEarnDictionary.Add(11, 2);
        foodEarnDictionary.Add(12, 5);
        food_earn = foodEarnDictionary;
    }

    /// <summary>
    /// Only key 0 is nonzero (3); key 0 is also the one food entry whose unit is "台", the unit
    /// devices 0–3 use.
    /// </summary>
    public static void Set_foodDian()
    {
        Dictionary<int, int> foodDianDictionary = new Dictionary<int, int>();
        foodDianDictionary.Add(0, 3);
        foodDianDictionary.Add(1, 0);
        foodDianDictionary.Add(2, 0);
        foodDianDictionary.Add(3, 0);
        foodDianDictionary.Add(4, 0);
        foodDianDictionary.Add(5, 0);
        foodDianDictionary.Add(6, 0);
        foodDianDictionary.Add(7, 0);
        foodDianDictionary.Add(8, 0);
        foodDianDictionary.Add(9, 0);
        foodDianDictionary.Add(10, 0);
        foodDianDictionary.Add(11, 0);
        foodDianDictionary.Add(12, 0);
        food_dian = foodDianDictionary;
    }

    /// <summary>
    /// Slogan text per food id.
    /// </summary>
    public static void Set_foodDes()
    {
        // Thirteen strings under keys 0–12, one per food key.
        Dictionary<int, string> foodDesDictionary = new Dictionary<int, string>();
        foodDesDictionary.Add(0, "鲜榨果汁，不消耗库存");
        foodDesDictionary.Add(1, "怕上火，喝王老吉");
        foodDesDictionary.Add(2, "困了累了喝红牛");
        foodDesDictionary.Add(3, "康师傅绿茶，绿色好心情");
        foodDesDictionary.Add(4, "统一冰红茶，畅快无极限");
        foodDesDictionary.Add(5, "来不及吃早餐，就喝营养快线");
        foodDesDictionary.Add(6, "晶晶亮，透心凉");
        foodDesDictionary.Add(7, "可口可乐，畅爽开怀");
        foodDesDictionary.Add(8, "随时随地，脉动回来");
        foodDesDictionary.Add(9, "喝得到的阳光健康，一天都不能少");
        foodDesDictionary.Add(10, "喝汇源果汁，走健康之路");
        foodDesDictionary.Add(11, "纯山纯美，好水相随");
        foodDesDictionary.Add(12, "这酸爽简直无法让人相信");
        food_des = foodDesDictionary;
    }

    /// <summary>
    /// Key 0 uses "台", keys 1–2 "罐", keys 3–11 "瓶" and key 12 "桶".
    /// </summary>
    public static void Set_foodLiang()
    {
        Dictionary<int, string> foodLiangDictionary = new Dictionary<int, string>();
        foodLiangDictionary.Add(0, "台");
        foodLiangDictionary.Add(1, "罐");
        foodLiangDictionary.Add(2, "罐");
        foodLiangDictionary.Add(3, "瓶");
        foodLiangDictionary.Add(4, "瓶");
        foodLiangDictionary.Add(5, "瓶");
        foodLiangDictionary.Add(6, "瓶");
        foodLiangDictionary.Add(7, "瓶");
        foodLiangDictionary.Add(8, "瓶");
        foodLiangDictionary.Add(9, "瓶");
        foodLiangDictionary.Add(10, "瓶");
        foodLiangDictionary.Add(11, "瓶");
        foodLiangDictionary.Add(12, "桶");
        food_liang = foodLiangDictionary;
    }

    /// <summary>
    /// Replaces abilityNum with a new 189-element array, indices 0–188.
    /// </summary>
    public static void Set_abilityNum()
    {
        // Values repeat by block: each of 61–80 appears five times, each value in the 41–59 row
        // and each of 81–90 three times, the 23–38 row twice and 91–99 once, so 65 fills 5 of the
        // 189 slots while 99 fills one.
        abilityNum = new int[] { 23,25,26,27,29,31,32,34,35,38,
            23,25,26,27, 29,31,32,34,35,38,

            41,42,45,47,49,51,52,56,58,59,
            41,42,45,47,49,51,52,56,58,59,
            41,42,45,47,49,51,52,56,58,59,

            61,62,63,64,65,66,67,68,69,70,
            61,62,63,64,65,66,67,68,69,70,
            61,62,63,64,65,66,67,68,69,70,
            61,62,63,64,65,66,67,68,69,70,
            61,62,63,64,65,66,67,68,69,70,

            71,72,73,74,75,76,77,78,79,80,
            71,72,73,74,75,76,77,78,79,80,
            71,72,73,74,75,76,77,78,79,80,
            71,72,73,74,75,76,77,78,79,80,
            71,72,73,74,75,76,77,78,79,80,

            81,82,83,84,85,86,87,88,89,90,
            81,82,83,84,85,86,87,88,89,90,
            81,82,83,84,85,86,87,88,89,90,
            91,92,93,94,95,96,97,98,99
        };

    }

    /// <summary>
    /// Four display names under keys 0–3.
    /// </summary>
    public static void Set_gameName()
    {
        Dictionary<int, string> gameNameDictionary = new Dictionary<int, string>();
        gameNameDictionary.Add(0, "英雄联盟");
        gameNameDictionary.Add(1, "DOTA2");
        gameNameDictionary.Add(2, "CSGO");
        gameNameDictionary.Add(3, "星际争霸");
        gameName = gameNameDictionary;
    }

    /// <summary>
    /// Keys 0–3 all map to 100; keys 4–8 hold 30, 2, 10, 20 and 10.
    /// </summary>
    public static void Set_eventNum()
    {
        Dictionary<int, int> eventNumDictionary = new Dictionary<int, int>();
        eventNumDictionary.Add(0, 100);
        eventNumDictionary.Add(1, 100);
        eventNumDictionary.Add(2, 100);
        eventNumDictionary.Add(3, 100);
        eventNumDictionary.Add(4, 30);
        eventNumDictionary.Add(5, 2);
        eventNumDictionary.Add(6, 10);
        eventNumDictionary.Add(7, 20);
        eventNumDictionary.Add(8, 10);
        eventNum = eventNumDictionary;
    }

    /// <summary>
    /// Only two keys exist; any key other than 0 or 1 throws through the indexer.
    /// </summary>
    public static void Set_zhaopinSalary()
    {
        Dictionary<int, int> zhaopinSalaryDictionary = new Dictionary<int, int>();
        zhaopinSalaryDictionary.Add(0, 50);
        zhaopinSalaryDictionary.Add(1, 100);
        zhaopinSalary = zhaopinSalaryDictionary;
    }

    /// <summary>
    /// Builds a one-entry table whose value at key 0 is one string joined from literals with +.
    /// </summary>
    public static void Set_gameTips()
    {
        Dictionary<int, string> gameTipsDictionary = new Dictionary<int, string>();
        // Paragraphs are separated by "\r\n" followed by a second "\r\n", so a label shows an
        // empty line between them.
        gameTipsDictionary.Add(0, "网咖每天根据自己的口碑的数值招揽顾客，口碑越高招揽到的顾客越多。每天至少会招揽到一个顾客。顾客会随机从普通区、豪华区、和VIP区中选择一个电脑玩。如果没有对应的闲置电脑，则该玩家会流失。\r\n" +
            "\r\n" +
            "成功获得电脑的玩家会有概率选择一种饮食或者游玩水果机，如果有对应足够的库存则可获利。\r\n" +
            "\r\n" +
            "如果没有空调、扫帚、拖把的话，每天均会有低概率发生特殊事件，大幅度降低口碑，造成招揽不到玩家的后果。\r\n" +
            "\r\n" +
            "如果拥有了全部的设备、道具和饮食，每天均会有低概率发生特殊事件，增加网咖的口碑。因此检查饮食是否有足够的库存很重要。\r\n" +
            "\r\n" +
            "游戏开局很重要，第一个2000人民币一定要先购买扫帚、拖把和空调，否则一旦发生了口碑减少的事件，则会造成死局。扫帚、拖把和空调只需要各购买一个即可，但要随时注意是否被偷走。");
        gameTips = gameTipsDictionary;
    }



}
