// The Unity player's part for the game: the scenes "start" and "main", the prefabs and Resources assets (blank art),
// and the input a player gives (touches, button taps). The tests reuse it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DD;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Host builds the game's scenes and prefabs entirely in code and registers them by path and scene
/// name. It then fills every serialized field the game left unset with blank assets, child objects
/// or matching components. Finally it turns the runner's commands into touches and direct method
/// calls on live components.
/// </summary>
public static class Host
{
    /// <summary>
    /// This is the assembly that FillFields walks field types in and that Tap searches for class
    /// names.
    /// </summary>
    public static readonly Assembly Game = typeof(GameInit).Assembly;
    /// <summary>
    /// Set at the end of RegisterPrefabs and handed to GameInit by BuildMain, so the prefabs must
    /// be registered before "main" is built, as Boot does.
    /// </summary>
    public static GamePlayer PlayerPrefab { get; private set; }

    /// <summary>
    /// Kinds and KindTypes are parallel arrays of 13 entries. For example, i = 2 gives path
    /// "Enemy/Enemy_爆炸病毒" with EnemyDestoryBoom, and the EnemyType whose name ends with "爆炸病毒",
    /// which is Type_DestoryBoom爆炸病毒.
    /// </summary>
    static readonly string[] Kinds = { "普通", "发射", "爆炸", "防御", "减速", "快速", "膨胀", "碰撞", "追踪", "治愈", "再生", "三分", "吸附" };
    static readonly Type[] KindTypes = { typeof(EnemyEmpty), typeof(EnemyCreatChild), typeof(EnemyDestoryBoom), typeof(EnemyClose),
        typeof(EnemySlowDown), typeof(EnemyAddSpeed), typeof(EnemyChangeBig), typeof(EnemyCollision), typeof(EnemyFollow),
        typeof(EnemyCureOther), typeof(EnemySelfCure), typeof(EnemySanFen), typeof(EnemySucker) };
    /// <summary>
    /// Planets and UnlockLevels are parallel. Button i gets SubWeaponType i+1 and unlock level
    /// UnlockLevels[i], so i = 0 gives button_土星, type 土星_电锯 and level 6.
    /// </summary>
    static readonly string[] Planets = { "土星", "海王星", "水星", "火星", "太阳", "冥王星", "金星", "天王星" };
    static readonly int[] UnlockLevels = { 6, 21, 41, 61, 81, 101, 121, 141 };

    // objects made by name for the scene or prefab being built: a field of that name (any case) points at them
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
    static GameObject prefabRoot;   // the prefab being built, or null while a scene is built
    static int filling;             // > 0 while the filler makes children: those are not named
    /// <summary>
    /// Screen-pixel place of the last Touch, which TouchUp reuses. Before any Touch it is (0, 0).
    /// </summary>
    static Vector2 lastTouch;

    /// <summary>A fresh player: registers the assets and scenes and loads "start" (StartMgr loads "main" after 2 s).</summary>
    public static void Boot()
    {
        Engine.Reset();
        // Filled with no owner component, so only asset-typed fields (sprites, textures, fonts,
        // clips, materials) get placeholders, and GameObject or component fields stay null.
        var res = ScriptableObject.CreateInstance<ResourceReference>();
        Fill(res);
        Resources.Register("Res/ResRef", res);
        RegisterPrefabs();
        // The "start" scene holds only a StartMgr object; "main" is built lazily by BuildMain.
        SceneManager.RegisterScene("start", () => Obj("StartMgr", null, typeof(StartMgr)));
        SceneManager.RegisterScene("main", BuildMain);
        SceneManager.LoadScene("start");
    }

    /// <summary>One finger at viewport coordinates (0..1, 0..1); Ended without coordinates keeps the last place.</summary>
    public static void Touch(TouchPhase phase, float vx, float vy)
    {
        // Viewport to pixels: vx 0.5, vy 0.25 on a 1080x1920 screen gives (540, 480).
        lastTouch = new Vector2(vx * Screen.width, vy * Screen.height);
        Input.SetTouch(phase, lastTouch);
    }
    public static void TouchUp() => Input.SetTouch(TouchPhase.Ended, lastTouch);

    /// <summary>What a scene button does: calls Class.Method on the live component of that class (with the number when it takes one).</summary>
    public static object Tap(string classDotMethod, int? number = null)
    {
        // Splits at the last dot, so "UIManager.Func_a" gives class "UIManager" and method
        // "Func_a". A string without a dot makes Substring throw.
        int dot = classDotMethod.LastIndexOf('.');
        string cls = classDotMethod.Substring(0, dot), name = classDotMethod.Substring(dot + 1);
        // Matched by simple type name only, taking the first such type in the game assembly.
        Type type = Game.GetTypes().FirstOrDefault(t => t.Name == cls) ?? throw new ArgumentException("no class " + cls);
        Object target = Object.FindObjectsOfType(type).FirstOrDefault() ?? throw new ArgumentException("no live " + cls);
        // Only instance methods with zero or one parameter qualify. The ordering puts first those
        // whose parameter count matches whether a number was given, so Tap("X.Y", 3) prefers
        // Y(int) over Y(). Without a number, a lone one-parameter Y still wins and receives 0.
        MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(x => x.Name == name && x.GetParameters().Length <= 1)
            .OrderBy(x => x.GetParameters().Length == (number.HasValue ? 1 : 0) ? 0 : 1).FirstOrDefault()
            ?? throw new ArgumentException("no method " + classDotMethod);
        object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { number ?? 0 };
        // Unwrapping TargetInvocationException makes Program print the game's own exception
        // message rather than the reflection wrapper's.
        try { return m.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>The live component of a type (null when none).</summary>
    public static T Live<T>() where T : Object => Object.FindObjectOfType<T>();

    // ---------------- scene "main" ----------------
    static void BuildMain()
    {
        // Clearing named and prefabRoot makes the filler resolve fields against this scene's
        // objects rather than the last prefab's.
        named.Clear(); prefabRoot = null;
        // orthographicSize 9.6 pairs with the border child down at y -9.6 and targetPoint at -4.8,
        // half of it.
        var cam = Obj("Main Camera", null, typeof(Camera), typeof(DaltelioGameCamera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        cam.GetComponent<Camera>().orthographicSize = 9.6f;
        // Only the prefab and camera are wired by hand. Fields such as playerPoint and enemyPoint
        // are left null for FillTree, which finds the scene's component of that type.
        var init = Obj("GameInit", null, typeof(GameInit)).GetComponent<GameInit>();
        init.prefab_GamePlayer = PlayerPrefab;
        init.gameCamera = cam.GetComponent<Camera>();
        // Each object is named after its type, so filler lookups by field name (any case) and the
        // named table can find it.
        foreach (var t in new[] { typeof(EnemyManger), typeof(DALTELIOGameBG), typeof(AudioMgr), typeof(PlayerPoint) }) Obj(t.Name, null, t);
        var border = Obj("GameBorder", null, typeof(GameBorder));
        Obj("down", border.transform).transform.position = new Vector3(0, -9.6f, 0);
        Obj("targetPoint", border.transform).transform.position = new Vector3(0, -4.8f, 0);

        // The canvas has a RectTransform, so Obj gives every child made under it a RectTransform
        // too.
        var canvas = Obj("Canvas", null, typeof(RectTransform), typeof(Canvas), typeof(UIManager)).transform;
        // Every UI component gets its own object under the canvas. A later unset GameObject or
        // Transform field whose name matches one of these reuses it instead of getting a fresh
        // child.
        foreach (var t in new[] { typeof(StartPanel), typeof(FingerUpPanel), typeof(Unlock_hint_Address), typeof(Coin_Address),
            typeof(EnergyAdress), typeof(Button_GetEnergy_Address), typeof(Setting_Address), typeof(Button_GetCoin),
            typeof(GameScrollView_Address), typeof(Title_Address), typeof(CurLevel_Address), typeof(StartTip_Address),
            typeof(GetCoinPanel_Address), typeof(NewWeaponUnLock_Address), typeof(BigEnemyImage), typeof(AlotEnemyImage),
            typeof(subFireOverFireTipAddress), typeof(NoGold_Address), typeof(TextCoin), typeof(TextShowCheckPointTarget),
            typeof(AddressBuff), typeof(ClickPanel), typeof(SayPanel), typeof(Guide), typeof(GuideFinger), typeof(GreenBoxMask),
            typeof(ContinuePanel), typeof(EnergyTipPanel), typeof(LuckyPanel), typeof(NorewardTip), typeof(ResultPanel) })
            Obj(t.Name, canvas, t);
        Obj("Bar_Address", canvas, typeof(Bar_Address), typeof(ShowBar));
        var result = named["ResultPanel"].transform;
        foreach (var t in new[] { typeof(ShowCurLevel), typeof(Settlement_Address), typeof(Settlement3_Address),
            typeof(BottomTips_Address), typeof(LuckBar_Address), typeof(Complete_Address) }) Obj(t.Name, result, t);
        var levels = named["ShowCurLevel"].GetComponent<ShowCurLevel>();
        // Five eye slots and four point slots, the counts ShowCurLevel indexes. They are set
        // before FillTree, which leaves non-null fields alone, so they do not become the filler's
        // nine-entry arrays.
        levels.eyePos = Enumerable.Range(0, 5).Select(i => Obj("eyePos" + i, levels.transform).transform).ToArray();
        levels.pointPos = Enumerable.Range(0, 4).Select(i => Obj("pointPos" + i, levels.transform).transform).ToArray();

        var scroll = Obj("GameScrollView", canvas, typeof(GameScrollView)).GetComponent<GameScrollView>();
        // The three panels are assigned explicitly; FillTree only fills what is still null.
        scroll.Panel_主武器 = Obj("Panel1", scroll.transform, typeof(Panel1));
        scroll.Panel_副武器 = Obj("Panel2_SubWeapon", scroll.transform, typeof(Panel2_SubWeapon));
        scroll.Panel_金币 = Obj("Panel3", scroll.transform, typeof(Panel3));
        for (int i = 0; i < Planets.Length; i++)
        {
            var item = Obj("button_" + Planets[i], scroll.transform, typeof(ButtonItem)).GetComponent<ButtonItem>();
            item.type = (SubWeaponType)(i + 1);
            item.unLockLvl = UnlockLevels[i];
            // Because named ignores case, "ShowInfo" replaces the "showInfo" entry, and each
            // planet's entries replace the previous planet's.
            Obj("ShowInfo", (item.showInfo = Obj("showInfo", item.transform)).transform, typeof(Image));
        }
        named["Bar"] = named["Bar_Address"];

        // Runs after all hand wiring so explicit values win. It must come before the hiding below,
        // which reads UIManager fields such as p0 and sayPanel that only the filler sets.
        FillTree(SceneManager.GetActiveScene());

        var ui = canvas.GetComponent<UIManager>();
        // Objects the filler creates start active; these panels are switched off only after
        // filling.
        foreach (var t in new Transform[] { ui.p0, ui.p1, ui.p2, ui.p3, ui.p4, ui.SettingPanel, ui.allClear, ui.clickPanel, ui.ContinuePanel,
            ui.ResultPanel, ui.Bar, ui.sayPanel.transform, ui.guideMask.transform, ui.guideFinger.transform,
            named["GreenBoxMask"].transform })
            t.gameObject.SetActive(false);
        foreach (var g in new[] { ui.energyTipPanel, ui.Get3or1Panel, ui.luckyPanel, ui.NorewardTip, ui.testPanel })
            g.SetActive(false);
        named["Bar_Address"].GetComponent<ShowBar>().greenBox.gameObject.SetActive(false);
    }

    // ---------------- prefabs (Resources paths that GamePool, DDPool and GameInit.pool spawn) ----------------
    static void RegisterPrefabs()
    {
        for (int i = 0; i < Kinds.Length; i++)
        {
            // Each enemy prefab carries the shared Enemy component, its kind component, and a
            // trigger circle collider.
            var go = Prefab("Enemy/Enemy_" + Kinds[i] + "病毒", typeof(Enemy), KindTypes[i], typeof(Rigidbody2D), typeof(CircleCollider2D));
            go.tag = "tag_enemy";
            go.GetComponent<CircleCollider2D>().isTrigger = true;
            // First throws if no EnemyType name ends with the kind plus 病毒, so the two lists must
            // stay in step.
            go.GetComponent<Enemy>().type = (EnemyType)Enum.Parse(typeof(EnemyType), Enum.GetNames(typeof(EnemyType)).First(n => n.EndsWith(Kinds[i] + "病毒")));
            if (KindTypes[i] == typeof(EnemyDestoryBoom))
            {
                var boom = Obj("boom", go.transform, typeof(CircleCollider2D));
                boom.tag = "tag_boom";
                boom.GetComponent<CircleCollider2D>().radius = 1.5f;
                boom.GetComponent<CircleCollider2D>().isTrigger = true;
                boom.SetActive(false);
                go.GetComponent<EnemyDestoryBoom>().boom = boom;
            }
            // Done fills the prefab's fields while prefabRoot still points at it, so component
            // lookups stay inside this prefab.
            Done(go);
        }
        foreach (var name in new[] { "BulletNormal", "BulletGold", "BulletFire" })
        {
            var go = Prefab(name, typeof(Bullet), typeof(Rigidbody2D), typeof(CircleCollider2D));
            go.tag = "tag_bullet";
            Obj("body", go.transform, typeof(SpriteRenderer));
            Collider(go, 0.2f);
            Done(go);
        }
        for (int i = 1; i <= 4; i++) Done(Prefab("EnemyDeathAnimation" + i, typeof(EnemyDeathAnimation)));
        for (int i = 1; i <= 8; i++) Done(Prefab("bulletHitAnimation" + i, typeof(bulletHitAnimation), typeof(SpriteRenderer)));
        // The bullet types are looked up by name in the game assembly: SubWeaponBullet2 through
        // SubWeaponBullet7.
        for (int i = 2; i <= 7; i++) Done(Collider(Prefab("SubWeaponBullet" + i, Game.GetType("SubWeaponBullet" + i), typeof(Rigidbody2D), typeof(CircleCollider2D)), 0.3f));
        var saw = Prefab("SubWeaponBullet8", typeof(SubWeaponBullet8), typeof(Rigidbody2D));   // the saw's blades hurt what they touch
        foreach (var blade in new[] { "dianju1", "dianju2" }) Collider(Obj(blade, saw.transform, typeof(Sub1TriggerCollsion), typeof(CircleCollider2D)), 0.5f);
        Done(saw);
        Done(Collider(Prefab("Cell_LightBall", typeof(Cell_LightBall), typeof(Rigidbody2D), typeof(CircleCollider2D)), 0.5f));
        // One prefab per BuffType name, for example "Buff/buff_强化火力" tagged "tag_buff_强化火力".
        foreach (var b in Enum.GetNames(typeof(BuffType)))
        {
            var go = Prefab("Buff/" + b, typeof(GameBuff), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(Animator));
            go.tag = "tag_" + b;
            Done(Collider(go, 0.5f));
        }
        Done(Prefab("NewPrefabCoin", typeof(PrefabCoin), typeof(SpriteRenderer)));
        // Prefab names the object after the last path segment, here "lvlUIprefabEye".
        Done(Prefab("LvlUIPrefab/lvlUIprefabEye", typeof(RectTransform), typeof(lvlUIprefabEye)));
        Done(Prefab("LvlUIPrefab/lvlUIprefabPoint", typeof(RectTransform), typeof(lvlUIprefabPoint)));
        Done(Prefab("sub2boom", typeof(Sub2Boom)));
        Done(Prefab("explosion_stylized_medium_darkFire", typeof(Minghuangxingboom), typeof(Animator)));
        Done(Prefab("energyPrefab", typeof(EnergyPrefab)));
        Done(Prefab("uiBuff", typeof(RectTransform), typeof(uiBuff)));
        Done(Prefab("HelpPlayer", typeof(HelpPlayer)));
        Done(Prefab("CureLine", typeof(CureLine), typeof(LineRenderer)));
        Done(Prefab("SlowDownLine", typeof(SlowDownLine), typeof(LineRenderer)));

        // the plane (GameInit.prefab_GamePlayer): PlayerHead on the grandchild "head", the water-ball ring of 水星 on "sub1"
        var p = Prefab("GamePlayer", typeof(GamePlayer), typeof(PlayerControl), typeof(PlayerShootBullet), typeof(CircleCollider2D));
        p.tag = "Player";
        p.layer = 12;
        Collider(p, 0.6f);
        // The head and sub1 sit under the intermediate "scale" child, which puts head two levels
        // below the root.
        var scale = Obj("scale", p.transform);
        Collider(Obj("head", scale.transform, typeof(PlayerHead), typeof(CircleCollider2D)), 0.1f);   // a small cockpit hitbox
        var sub1 = Obj("sub1", scale.transform, typeof(Sub1));
        foreach (var q in new[] { "q1", "q2", "q3", "q4", "q5" })
            Collider(Obj(q, sub1.transform, typeof(Sub1TriggerCollsion), typeof(CircleCollider2D)), 0.5f).SetActive(false);
        for (int i = 1; i <= 4; i++) Obj("SubWeapon6Plane" + i, p.transform, typeof(SubWeapon6Plane)).SetActive(false);
        Done(p);
        // Read only after Done, so the prefab's fields are already filled.
        PlayerPrefab = p.GetComponent<GamePlayer>();
    }

    static GameObject Prefab(string path, params Type[] types)
    {
        // Clearing named keeps a GameObject field in one prefab from resolving to an object built
        // for another. prefabRoot stays set until Done resets it.
        named.Clear();
        // A path without '/' gives LastIndexOf -1, so the whole path becomes the name.
        prefabRoot = Engine.NewPrefab(path.Substring(path.LastIndexOf('/') + 1));
        foreach (var t in types) prefabRoot.AddComponent(t);
        Resources.Register(path, prefabRoot);
        return prefabRoot;
    }
    static void Done(GameObject prefab)
    {
        // Passing true includes inactive children. Components the filler adds later are filled
        // inside Blank itself.
        foreach (var c in prefab.GetComponentsInChildren<Component>(true)) Fill(c);
        prefabRoot = null;
    }
    /// <summary>
    /// Needs a CircleCollider2D already on the object. It returns the object so calls can chain.
    /// </summary>
    static GameObject Collider(GameObject go, float radius)
    {
        var c = go.GetComponent<CircleCollider2D>();
        c.radius = radius;
        c.isTrigger = true;
        return go;
    }

    // ---------------- the blank filler ----------------
    static GameObject Obj(string name, Transform parent, params Type[] types)
    {
        var go = new GameObject(name);
        // Under a UI parent the child gets a RectTransform first, unless it is already among the
        // requested types.
        if (parent is RectTransform && !types.Contains(typeof(RectTransform))) go.AddComponent<RectTransform>();
        if (parent != null) go.transform.SetParent(parent, false);
        foreach (var t in types) go.AddComponent(t);
        // Objects made while filling are not recorded, so placeholders never shadow hand-built
        // objects. A repeated name replaces the earlier entry.
        if (filling == 0) named[name] = go;
        return go;
    }

    static void FillTree(Scene scene)
    {
        // Visits every root object of the scene, inactive ones included, and then every component
        // beneath it.
        foreach (var go in Object.FindObjectsOfType<GameObject>(true).Where(g => g.scene == scene && g.transform.parent == null))
            foreach (var c in go.GetComponentsInChildren<Component>(true)) Fill(c);
    }

    /// <summary>Fills the unset serialized fields with blank placeholders (assets, children, the scene's own components).</summary>
    public static void Fill(Object c)
    {
        // A counter rather than a flag, because Blank calls Fill again while a fill is running.
        // The finally restores it when a fill throws.
        filling++;
        try { FillFields(c); } finally { filling--; }
    }

    static void FillFields(Object c)
    {
        // Each game component gets a child named "root" unless one is already there.
        if (c is Component comp && comp.GetType().Assembly == Game && comp.transform.Find("root") == null)
            Obj("root", comp.transform);
        // Walks from the concrete type up through base types while they are in the game assembly.
        // DeclaredOnly visits each field once.
        for (var ty = c.GetType(); ty != null && ty.Assembly == Game; ty = ty.BaseType)
            foreach (var f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Keeps only fields Unity would serialize: public or [SerializeField], and not
                // readonly, const or [NonSerialized]. This is why GameInit's [NonSerialized]
                // fields stay null.
                if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                var t = f.FieldType;
                object v = f.GetValue(c);
                // Lists only get an empty instance when null; no items are ever added.
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) { if (v == null) f.SetValue(c, Activator.CreateInstance(t)); continue; }
                // Unity's overloaded != treats a destroyed object as unset, so it gets refilled.
                if (v is Object o ? o != null : v != null) continue;
                if (!typeof(Object).IsAssignableFrom(t.IsArray ? t.GetElementType() : t)) continue;
                if (f.Name == "target" || Runtime(t.IsArray ? t.GetElementType() : t)) continue;
                if (t.IsArray)
                {
                    // Arrays get nine placeholders named after the field plus an index, for
                    // example a Sprite[] icons becomes icons0 to icons8.
                    var a = Array.CreateInstance(t.GetElementType(), 9);
                    for (int i = 0; i < 9; i++) a.SetValue(Blank(c as Component, f.Name + i, t.GetElementType()), i);
                    f.SetValue(c, a);
                }
                else f.SetValue(c, Blank(c as Component, f.Name, t));
            }
    }

    /// <summary>
    /// Fields of these three types are never filled.
    /// </summary>
    static bool Runtime(Type t) => t == typeof(Enemy) || t == typeof(GamePlayer) || t == typeof(HelpPlayer);

    static object Blank(Component owner, string name, Type t)
    {
        // Asset types come first because they need no owner, which is how the ResourceReference
        // asset gets filled.
        if (t == typeof(Sprite)) return new Sprite(name);
        if (t == typeof(Texture2D) || t == typeof(Texture)) return new Texture2D(4, 4) { name = name };
        if (t == typeof(Font)) return new Font(name);
        if (t == typeof(AudioClip)) return new AudioClip(name, 1f);
        if (t == typeof(Material)) return new Material { name = name };
        if (owner == null) return null;
        if (t == typeof(GameObject) || t == typeof(Transform) || t == typeof(RectTransform))
        {
            // Reuses the hand-built object of that name, unless it is the owner's own object.
            // Otherwise a child is made, with an Image when the field is a RectTransform.
            if (named.TryGetValue(name, out var g) && g != owner.gameObject) return t == typeof(GameObject) ? (object)g : g.transform;
            var ch = Obj(name, owner.transform, t == typeof(RectTransform) ? new[] { typeof(RectTransform), typeof(Image) } : new Type[0]);
            return t == typeof(GameObject) ? (object)ch : ch.transform;
        }
        if (!typeof(Component).IsAssignableFrom(t)) return null;
        if (t.Assembly == Game)
        {
            // Searches inside the prefab being built, or else the whole scene including inactive
            // objects. It prefers a component whose object name equals the field name, then the
            // first found.
            var found = prefabRoot != null ? prefabRoot.GetComponentsInChildren(t, true) : Object.FindObjectsOfType(t, true).Cast<Component>().ToArray();
            var same = found.FirstOrDefault(x => string.Equals(x.name, name, StringComparison.OrdinalIgnoreCase)) ?? found.FirstOrDefault();
            if (same != null) return same;
        }
        else if (owner.GetComponent(t) != null) return owner.GetComponent(t);
        if (t == typeof(Rigidbody2D) || typeof(Collider2D).IsAssignableFrom(t))
            return owner.gameObject.AddComponent(t.IsAbstract ? typeof(CircleCollider2D) : t);
        var child = Obj(name, owner.transform, t);
        foreach (var c in child.GetComponents<Component>()) Fill(c);
        return child.GetComponent(t);
    }
}
