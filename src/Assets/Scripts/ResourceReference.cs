/*
 * Holds one shared asset of sprite, font and texture references, loaded on first access to
 * Instance and kept across scene loads. No code in this class assigns the fields; they are filled
 * in the asset itself.
 */
using Newtonsoft.Json;
using UnityEngine;

public class ResourceReference : ScriptableObject
{
    public string name;
    private static ResourceReference instance;

    /// <summary>
    /// Sprite arrays, one per variant named in the field; several variants also have In or defense
    /// arrays alongside the Out one.
    /// </summary>
    public Sprite[] m_普通病毒OutSpriteArr;
    public Sprite[] m_发射病毒OutSpriteArr;
    public Sprite[] m_发射病毒InSpriteArr;
    public Sprite[] m_爆炸病毒OutSpriteArr;
    public Sprite[] m_防御病毒OutSpriteArr;
    public Sprite[] m_防御病毒defenseSpriteArr;
    public Sprite[] m_减速病毒OutSpriteArr;
    public Sprite[] m_快速病毒OutSpriteArr;
    public Sprite[] m_膨胀病毒OutSpriteArr;
    public Sprite[] m_碰撞病毒OutSpriteArr;
    public Sprite[] m_碰撞病毒InSpriteArr;
    public Sprite[] m_追踪病毒OutSpriteArr;
    public Sprite[] m_追踪病毒InSpriteArr;
    public Sprite[] m_治愈病毒OutSpriteArr;
    public Sprite[] m_治愈病毒InSpriteArr;
    public Sprite[] m_再生病毒OutSpriteArr;
    public Sprite[] m_三分病毒OutSpriteArr;
    public Sprite[] m_吸附病毒OutSpriteArr;
    public Sprite[] m_吸附病毒InSpriteArr;
    

    public Font enFont;
    public Font cnFont;

    public static ResourceReference Instance
    {
        get
        {
            // Later calls return the cached asset, so only the first call loads it.
            if (instance != null)
                return instance;
            // Loads the asset at the Res/ResRef resources path; DontDestroyOnLoad keeps it alive
            // when scenes change.
            instance = DD.DDResourcesDD.Load<ResourceReference>("Res/ResRef");
            DontDestroyOnLoad(instance);
            return instance;
        }
    }

    /// <summary>
    /// Selection and normal sprites come in colour variants named by suffix.
    /// </summary>
    public Sprite[] spArr;
    public Sprite SelectionSp_blue;
    public Sprite SelectionSp_pink;
    public Sprite SelectionSp_gold;
    public Sprite NormalSp;
    public Sprite NormalSp_pink;
    public Sprite NormalSp_gold;
    public Sprite NormalSp_gray;
    public Sprite NormalSp_blue;

    public Sprite _满级试用max;
    public Sprite _金币的1倍领取;
    public Sprite _金币的3倍领取;
    public Sprite _火力等级提示;
    public Sprite _金币不足提示;

    public Sprite enSpTitle;
    public Sprite enSpBt;


    /// <summary>
    /// Each name in this group also has a gray_ counterpart in the next group.
    /// </summary>
    public Sprite normal_土星;
    public Sprite normal_海王星;
    public Sprite normal_水星;
    public Sprite normal_火星;
    public Sprite normal_太阳;
    public Sprite normal_冥王星;
    public Sprite normal_金星;
    public Sprite normal_天王星;


    public Sprite gray_土星;
    public Sprite gray_海王星;
    public Sprite gray_水星;
    public Sprite gray_火星;
    public Sprite gray_太阳;
    public Sprite gray_冥王星;
    public Sprite gray_金星;
    public Sprite gray_天王星;

    public Sprite bulletSp蓝;
    public Sprite bulletSp红;
    public Sprite bulletSp黄;
    public Sprite[] spBulletHitArr;


    public Sprite spGreen;
    public Sprite spRed;


    /// <summary>
    /// Each sp sprite in this group has an ensp counterpart in the next group.
    /// </summary>
    public Sprite sp点石成金;
    public Sprite sp呼叫支援;
    public Sprite sp强化射速;
    public Sprite sp弱化怪物;
    public Sprite sp巨化怪物;
    public Sprite sp活化怪物;
    public Sprite sp限制移动;
    public Sprite sp强化火力;


    public Sprite ensp点石成金;
    public Sprite ensp呼叫支援;
    public Sprite ensp强化射速;
    public Sprite ensp弱化怪物;
    public Sprite ensp巨化怪物;
    public Sprite ensp活化怪物;
    public Sprite ensp限制移动;
    public Sprite ensp强化火力;

    /// <summary>
    /// Nine numbered textures with no further structure in this class.
    /// </summary>
    public Texture2D texture1;
    public Texture2D texture2;
    public Texture2D texture3;
    public Texture2D texture4;
    public Texture2D texture5;
    public Texture2D texture6;
    public Texture2D texture7;
    public Texture2D texture8;
    public Texture2D texture9;
}
