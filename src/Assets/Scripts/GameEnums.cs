//the game's shared enums

public enum GameEventType
{
    CO_Coin更新,
    CP_CheckPoint更新,
    CoinPool_更新,
    Coin_日常收益更新,
    Coin_金币价值更新,
    EH_EnemyHurted造成伤害,
    Energy_体力更新,
    FI_Fire更新,
    FingerDown_手指按下,
    FingerUp_手指抬起,
    GC_GameCoin游戏中金币更新,
    JK_金块值变更消息,
    SS_射速更新,
    YB_银币值变更消息,
    player_关闭背景跟随,
    player_启动背景跟随,
    player_死亡,
}

public enum EnemyType
{
    /// <summary>
    /// Host picks each member by the name ending in its kind plus 病毒, so those endings must stay
    /// unique.
    /// </summary>
    Type_Empty普通病毒,
    Type_AddSpeed快速病毒,
    Type_CureOther治愈病毒,
    Type_Collision碰撞病毒,
    Type_SlowDown减速病毒,
    Type_SelfCure再生病毒,
    Type_DestoryBoom爆炸病毒,
    Type_Sucker吸附病毒,
    Type_Follow追踪病毒,
    Type_ChangeBig膨胀病毒,
    Type_CreatChild发射病毒,
    Type_Close防御病毒,
    Type_三分病毒,
}

public enum BuffType
{
    /// <summary>
    /// Host makes one prefab per member name under Buff/, tagged "tag_" plus the name, so renaming
    /// a member changes both.
    /// </summary>
    buff_弱化病毒,
    buff_活化病毒,
    buff_巨化病毒,
    buff_点石成金,
    buff_限制移动,
    buff_强化火力,
    buff_强化射速,
    buff_呼叫支援,
}

//子弹颜色
public enum BuffState
{
    蓝色,
    点石成金,
    增强火力,
}

//与 GamePref.Sub副武器index 一一对应
public enum SubWeaponType
{
    /// <summary>
    /// Host gives planet button i the value i+1, so 1 to 8 must stay in its planet order.
    /// </summary>
    Empty = 0,
    土星_电锯 = 1,
    海王星_反弹球 = 2,
    水星_水球 = 3,
    火星_火焰弹 = 4,
    太阳_激光 = 5,
    冥王星_追踪导弹 = 6,
    金星_浮游炮 = 7,
    天王星_电网 = 8,
}

public enum DirLeftRight
{
    Left,
    Right,
}

//GameInit.curState
public enum GameStates
{
    /// <summary>
    /// Being the first member, Home is the value curState starts with. Update acts only in Game.
    /// </summary>
    Home,
    Game,
    Pause,
}
