/*
 * Runs one pooled enemy: it moves each physics step, wraps from the bottom edge back to the top,
 * bounces off the side and top bounds, and turns bullet hits into health loss. Trigger callbacks
 * only count bullets, and Update turns that count into one Hurted call per frame. Every health
 * change goes through the Hp setter, which sends a damage event, recolours the enemy through its
 * type component and tweens the shown number. When health falls below 1, the setter drops a coin
 * and maybe a buff, activates the child enemies built earlier and returns this object to the pool.
 * Division builds those children up front, one level smaller each time, until Size5.
 */
using System;
using System.Collections.Generic;
using DD;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Enemy : MonoBehaviour
{
	/// <summary>
	/// Size1 is the largest; SetRadius maps Size1 to Size5 onto radius 1.8 down to 0.65 and speed
	/// 1.2 up to 3.5, and Division never splits a Size5.
	/// </summary>
	public enum EnemySize
	{
		Size1,
		Size2,
		Size3,
		Size4,
		Size5
	}

	public enum EnemyColor
	{
		color1,
		color2,
		color3,
		color4,
		color5,
		color6,
		color7,
		color8,
		color9
	}

	public EnemyType type;

	public EnemySize size;

	public Vector2 curDir;

	public float radius;

	public float depth;

	/// <summary>
	/// HP passed to SetHP; DivisionOneChild derives each child's HP as a random fraction of it.
	/// </summary>
	public double constHP;

	/// <summary>
	/// Enemies built ahead of time by DivisionOneChild; ShowChid positions, activates and starts
	/// them when this enemy dies.
	/// </summary>
	public List<Enemy> child;

	public SpriteRenderer inside;

	public SpriteRenderer outside;

	public Rigidbody2D rigi2d;

	public float speed = 2f;

	public TextMeshPro textMeshPro;

	public Transform cirRoot;

	/// <summary>
	/// When true, bullets are still consumed and still show hit effects, but they do not raise
	/// triggerCount, so they deal no damage.
	/// </summary>
	public bool close;

	/// <summary>
	/// Seconds that _被打中了 stays set after the latest bullet hit.
	/// </summary>
	private float rate = 0.2f;

	/// <summary>
	/// Movement multiplier that eases toward 0.5 while _被打中了 is set and back to 1 afterwards, at
	/// _被打中SpeedSmooth per second.
	/// </summary>
	private float _被打中Speedfactor = 1f;

	private float _被打中SpeedSmooth = 10f;

	private int lastFrameCount = -1;

	public TextMesh infoText;

	public bool is巨化;

	public bool isSucked;

	public bool isParent;

	public bool isBig;

	public bool isPick;

	public bool hurtBysub1;

	private float hurtBysub1Timer;

	public int seq = -1;

	private Tweener twDoText;

	private bool doTextAnimation;

	/// <summary>
	/// Value shown on textMeshPro while twDoText runs; Update floors it every frame.
	/// </summary>
	private double lerpHp;

	[SerializeField]
	private double hp;

	private float timer;

	/// <summary>
	/// Bullets received since the last Update; batching them means a burst of hits in one frame
	/// costs a single Hurted call.
	/// </summary>
	private int triggerCount;

	[SerializeField]
	private bool move;

	public bool _被打中了;

	public bool _不会受伤;

	public Tweener tw_hurted;

	public Transform hurtedTweenRoot;

	public Transform giantRoot;

	public bool test_被子弹攻击过;

	private bulletHitAnimation go;

	private Vector3 bulletPos;

	private Transform coin;

	private double gameCoin;

	private Sequence sq;

	public Enemy suckerEnemy;

	public double Hp
	{
		get => hp;
		set
		{
			hp = value;
			DDEvent.SendEvent(GameEventType.EH_EnemyHurted造成伤害, null);
			SetColor();
			// The number tween is skipped only for a Size5 Type_DestoryBoom爆炸病毒 whose health has
			// reached zero.
			if (type != EnemyType.Type_DestoryBoom爆炸病毒 || size != EnemySize.Size5 || !(hp <= 0.0))
			{
				if (twDoText != null)
				{
					// Killing the running tween first lets the new 0.4 s tween start from the
					// number currently shown, so rapid hits never run competing tweens on lerpHp.
					twDoText.Kill();
				}

				doTextAnimation = true;
				twDoText = DOTween.To(() => lerpHp, x => lerpHp = x, value, 0.4f).OnComplete(() =>
				{
					doTextAnimation = false;
				});
			}

			// The death threshold is below 1, not 0, so a fractional remainder such as 0.4 already
			// counts as dead.
			if (Hp < 1.0)
			{
				if (GamePref.sInstance.Vibration)
				{
					DDVibrator.Vibrate毫秒(50);
				}

				DropCoinsOrBuff();
				// A Size5 Type_DestoryBoom爆炸病毒 is not despawned or removed from the list here;
				// only the drop and the counter decrement apply to it.
				if (type != EnemyType.Type_DestoryBoom爆炸病毒 || size != EnemySize.Size5)
				{
					// Movement stops before the children appear and before this object goes back
					// to the pool.
					ControlMove(false);
					ShowChid();
					Transform anim = GamePool.DaltelioSpawn病毒死亡动画(this);
					anim.position = transform.position;
					anim.GetComponent<EnemyDeathAnimation>().Func_播放死亡动画(radius);
					GamePool.DaltelioSpawnEnemyBoomMusic(this);
					GamePool.Despawn(this);
					EnemyManger.Instance.list.Remove(this);
				}

				GameInit.Instance.enemyPoint.counter--;
			}
		}
	}

	/// <summary>
	/// Clears per-life flags that a previous use of this pooled object may have left set.
	/// </summary>
	private void OnSpawned()
	{
		test_被子弹攻击过 = false;
		isSucked = false;
		suckerEnemy = null;
	}

	/// <summary>
	/// Runs type-specific cleanup for the three types that need it, then clears isBig.
	/// </summary>
	private void OnDespawned()
	{
		if (type == EnemyType.Type_Sucker吸附病毒)
		{
			GetComponent<EnemySucker>().Func_回收调用();
		}
		else if (type == EnemyType.Type_CureOther治愈病毒)
		{
			GetComponent<EnemyCureOther>().HandleHp0();
		}
		else if (type == EnemyType.Type_SlowDown减速病毒)
		{
			GetComponent<EnemySlowDown>().HandleHp0();
		}

		isBig = false;
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Applies the damage of one bullet and, while uiBuff_点石成金 is set, awards one coin; this is the
	/// batched logic in Update with a count of one.
	/// </summary>
	private void Enemy扣血CallBack(object obj)
	{
		if (GameInit.Instance.uiBuff_强化火力)
		{
			Hurted(GameUpdateCenter.GetFire火力(GamePref.sInstance.FireLevel) * 5.0);
		}
		else
		{
			Hurted(GameUpdateCenter.GetFire火力(GamePref.sInstance.FireLevel));
		}

		if (GameInit.Instance.uiBuff_点石成金 != null)
		{
			coin = GamePool.SpawnPrefabCoin(this);
			coin.GetComponent<PrefabCoin>().Func_动画(transform.position);
			// GamingCoin is stored as a string, so it is parsed, added to and written back; for
			// example "120" plus a coin value of 5 becomes "125".
			gameCoin = double.Parse(GamePref.sInstance.GamingCoin);
			gameCoin += GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.Coin金币价值Level);
			GamePref.sInstance.GamingCoin = gameCoin.ToString();
		}
	}

	private void Update()
	{
		// Example: 3 bullets arrive in one frame at fire power 10 with uiBuff_强化火力 on, so Hurted
		// receives 10 * 5 * 3 = 150, and 3 coin values are added when uiBuff_点石成金 is set.
		if (triggerCount > 0)
		{
			if (GameInit.Instance.uiBuff_强化火力)
			{
				Hurted(GameUpdateCenter.GetFire火力(GamePref.sInstance.FireLevel) * 5.0 * triggerCount);
			}
			else
			{
				Hurted(GameUpdateCenter.GetFire火力(GamePref.sInstance.FireLevel) * triggerCount);
			}

			if (GameInit.Instance.uiBuff_点石成金 != null)
			{
				coin = GamePool.SpawnPrefabCoin(this);
				coin.GetComponent<PrefabCoin>().Func_动画(transform.position);
				gameCoin = double.Parse(GamePref.sInstance.GamingCoin);
				gameCoin += GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.Coin金币价值Level) * (double)triggerCount;
				GamePref.sInstance.GamingCoin = gameCoin.ToString();
			}

			// Resetting the count ensures each bullet is charged exactly once.
			triggerCount = 0;
		}

		// BaseReceiveBullet resets timer on every hit, so this flag clears only 0.2 s after the
		// most recent bullet.
		if (_被打中了)
		{
			timer += Time.deltaTime;
			if (timer >= rate)
			{
				timer = 0f;
				_被打中了 = false;
			}
		}

		// hurtBysub1 clears itself once just over one second has passed since it was first seen
		// set.
		if (hurtBysub1)
		{
			hurtBysub1Timer += Time.deltaTime;
			if (hurtBysub1Timer > 1f)
			{
				hurtBysub1Timer = 0f;
				hurtBysub1 = false;
			}
		}

		if (doTextAnimation)
		{
			// Flooring keeps the shown number whole while the tween passes through fractional
			// values.
			lerpHp = Math.Floor(lerpHp);
			textMeshPro.text = GameUpdateCenter.Func_单位转换(lerpHp);
		}
	}

	private void FixedUpdate()
	{
		// Order matters: the move happens first, then the wrap check and the bounce check both
		// read the new position.
		BaseMove();
		BaseLoopAppear();
		BaseReflectCurDir();
	}

	private void OnTriggerEnter2D(Collider2D col)
	{
		BaseReceiveBullet(col);
	}

	/// <summary>
	/// Inside FixedUpdate, deltaTime equals the fixed step; at 0.02 s and a smoothing of 10, the
	/// factor drops 0.2 per step (1, 0.8, 0.6, 0.4) and stops once it is no longer above 0.5.
	/// </summary>
	private void BaseMove()
	{
		if (move)
		{
			if (_被打中了)
			{
				if (_被打中Speedfactor > 0.5f)
				{
					_被打中Speedfactor -= Time.deltaTime * _被打中SpeedSmooth;
				}
			}
			else if (_被打中Speedfactor < 1f)
			{
				_被打中Speedfactor += Time.deltaTime * _被打中SpeedSmooth;
			}
			else
			{
				_被打中Speedfactor = 1f;
			}

			// Step length is direction times fixed step times base speed, scaled by the manager's
			// global factor and its two buff factors, then by the hit slowdown.
			rigi2d.MovePosition(rigi2d.position + _被打中Speedfactor * (curDir * Time.fixedDeltaTime * speed * EnemyManger.Instance.speedFactor * EnemyManger.Instance.factor_病毒弱化 * EnemyManger.Instance.factor_病毒活化));
		}
	}

	public void ControlMove(bool _move)
	{
		move = _move;
	}

	/// <summary>
	/// Freezes movement for one second; the delayed callback sets move back to true whatever
	/// ControlMove did in between.
	/// </summary>
	public void Func_暂停1f()
	{
		move = false;
		this.DelayCall(1f, () =>
		{
			move = true;
		});
	}

	/// <summary>
	/// Damage applies only in the Game state, and whatever reaches M_造成伤害 is capped at the
	/// remaining health; for example, Hp 30 hit for 50 adds 30 and sets Hp to 0.
	/// </summary>
	public void Hurted(double damage)
	{
		if (_不会受伤)
		{
			return;
		}

		if (Hp <= 0.0)
		{
			return;
		}

		if (GameInit.Instance.curState == GameStates.Game)
		{
			if (Hp > damage)
			{
				Hp -= damage;
				GameInit.Instance.M_造成伤害 += damage;
			}
			else
			{
				GameInit.Instance.M_造成伤害 += Hp;
				Hp = 0.0;
			}

			GamePool.DaltelioSpawnEnemyHurtMusic(this);
			// A new shake starts only when none is running; on completion the tween clears itself
			// and restores a scale of one.
			if (tw_hurted == null)
			{
				tw_hurted = hurtedTweenRoot.DOShakeScale(0.1f, -0.33f, 50, 90f).OnComplete(() =>
				{
					tw_hurted.Kill();
					tw_hurted = null;
					hurtedTweenRoot.localScale = Vector3.one;
				});
			}

			test_被子弹攻击过 = true;
		}
	}

	/// <summary>
	/// Consumes each bullet that hits a live enemy and plays the hit effect right away; the damage
	/// itself waits for Update through triggerCount.
	/// </summary>
	private void BaseReceiveBullet(Collider2D col)
	{
		if (col.CompareTag("tag_bullet") && col.gameObject.activeSelf)
		{
			if (_不会受伤)
			{
				return;
			}

			// Enemies already below 1 health ignore bullets, so those bullets are not consumed.
			if (Hp < 1.0)
			{
				return;
			}

			if (Hp > 0.0)
			{
				if (!close)
				{
					_被打中了 = true;
					timer = 0f;
					triggerCount++;
				}

				GameInit.Instance.pool.Despawn(col.transform);
				go = GamePool.Spawn普通子弹打击效果(this);
				bulletPos = col.transform.position;
				// The effect sits 0.1 above the bullet, and its z is one unit less than the
				// enemy's.
				go.transform.position = new Vector3(bulletPos.x, bulletPos.y + 0.1f, transform.position.z - 1f);
				go.transform.rotation = Quaternion.AngleAxis(Random.Range(0, 360), Vector3.forward);
				go.Func_动画();
			}
		}
	}

	/// <summary>
	/// Once the circle is fully below the down bound, the enemy is moved to just above the up bound
	/// at the same x.
	/// </summary>
	private void BaseLoopAppear()
	{
		if (rigi2d.position.y < GameInit.Instance.down - radius)
		{
			move = false;
			Vector2 position = rigi2d.position;
			rigi2d.MovePosition(new Vector2(position.x, GameInit.Instance.up + radius));
			move = true;
		}
	}

	/// <summary>
	/// Each branch flips a component only while the enemy heads into that wall, so it does not
	/// jitter at the edge: x + (-2x) gives -x, and (2x, 0) - (x, y) gives (x, -y); for example
	/// (0.6, 0.8) at the top becomes (0.6, -0.8).
	/// </summary>
	private void BaseReflectCurDir()
	{
		if (rigi2d.position.x < GameInit.Instance.left + radius && curDir.x < 0f)
		{
			curDir += new Vector2(-2f * curDir.x, 0f);
		}
		else if (rigi2d.position.x > GameInit.Instance.right - radius && curDir.x > 0f)
		{
			curDir += new Vector2(-2f * curDir.x, 0f);
		}
		else if (rigi2d.position.y > GameInit.Instance.up - radius && curDir.y > 0f)
		{
			curDir = new Vector2(2f * curDir.x, 0f) - curDir;
		}
	}

	private void BaseScaleAnimation(Transform _tran)
	{
	}

	public void StopAnimation()
	{
		if (sq != null)
		{
			sq.Pause();
		}
	}

	/// <summary>
	/// The Animation methods append to sq, which must already hold a Sequence.
	/// </summary>
	private void Animation1(Transform _tran)
	{
		sq.Append(_tran.DOShakeScale(1f, new Vector3(0.05f, 0.05f, 1f), 3, 90f)).SetLoops(-1, LoopType.Yoyo);
	}

	private void Animation2(Transform _tran)
	{
		sq.Append(_tran.DOShakeScale(1f, new Vector3(0.2f, 0.1f, 1f), 1, 90f)).SetLoops(-1, LoopType.Yoyo);
	}

	private void Animation3(Transform _tran)
	{
		sq.Append(_tran.DOShakeScale(1f, new Vector3(0.1f, 0.2f, 1f), 1, 90f)).SetLoops(-1, LoopType.Yoyo);
	}

	private void Animation4(Transform _tran)
	{
		sq.Append(_tran.DOScaleX(1.05f, 0.3f)).Append(_tran.DOScaleY(1.05f, 0.2f));
		sq.SetLoops(-1, LoopType.Yoyo);
	}

	/// <summary>
	/// Each pre-built child is placed at this enemy's x and y, jittered by up to 0.2, at its own
	/// depth, then given an upward direction and started. Exactly two children are required, or
	/// nothing happens; while uiBuff_巨化病毒 is active, each child is also enlarged by 1.5.
	/// </summary>
	private void ShowChid()
	{
		if (type == EnemyType.Type_三分病毒)
		{
			Func_三分病毒的特殊处理_ShowChid();
		}
		else
		{
			if (child == null || child.Count != 2)
			{
				return;
			}

			Vector3 position = new Vector3(transform.position.x, transform.position.y, child[0].depth);
			position += new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f));
			child[0].SetPosition(position);
			child[0].gameObject.SetActive(true);
			child[0].SetChildCurDirAndSpeed();
			child[0].PlayAnimation();
			child[0].ControlMove(true);
			Vector3 position2 = new Vector3(transform.position.x, transform.position.y, child[1].depth);
			position2 += new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f));
			child[1].SetPosition(position2);
			child[1].gameObject.SetActive(true);
			child[1].SetChildCurDirAndSpeed();
			child[1].PlayAnimation();
			child[1].ControlMove(true);
			if (GameInit.Instance.uiBuff_巨化病毒 != null)
			{
				child[0].transform.localScale *= 1.5f;
				child[0].is巨化 = true;
				child[1].transform.localScale *= 1.5f;
				child[1].is巨化 = true;
			}
		}
	}

	/// <summary>
	/// Registers this enemy in the manager list, then builds its subtree; a regular Size3 enemy
	/// therefore adds 1 + 2 + 4 = 7 entries, and a Type_三分病毒 Size3 adds 1 + 3 + 9 = 13.
	/// </summary>
	public void Division()
	{
		EnemyManger.Instance.list.Add(this);
		if (size != EnemySize.Size5)
		{
			if (type == EnemyType.Type_三分病毒)
			{
				DivisionOneChild(Vector3.zero);
				DivisionOneChild(Vector3.zero);
				DivisionOneChild(Vector3.zero);
			}
			else
			{
				DivisionOneChild(Vector3.zero);
				DivisionOneChild(Vector3.zero);
			}
		}
	}

	private void Func_三分病毒的特殊处理_ShowChid()
	{
		if (child != null && child.Count == 3)
		{
			Vector3 position = new Vector3(transform.position.x, transform.position.y, child[0].depth);
			position += new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f));
			child[0].SetPosition(position);
			child[0].gameObject.SetActive(true);
			child[0].SetChildCurDirAndSpeed();
			child[0].PlayAnimation();
			child[0].ControlMove(true);
			Vector3 position2 = new Vector3(transform.position.x, transform.position.y, child[1].depth);
			position2 += new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f));
			child[1].SetPosition(position2);
			child[1].gameObject.SetActive(true);
			child[1].SetChildCurDirAndSpeed();
			child[1].PlayAnimation();
			child[1].ControlMove(true);
			Vector3 position3 = new Vector3(transform.position.x, transform.position.y, child[2].depth);
			position3 += new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f));
			child[2].SetPosition(position3);
			child[2].gameObject.SetActive(true);
			child[2].SetChildCurDirAndSpeed();
			child[2].PlayAnimation();
			child[2].ControlMove(true);
			if (GameInit.Instance.uiBuff_巨化病毒 != null)
			{
				child[0].transform.localScale *= 1.5f;
				child[0].is巨化 = true;
				child[1].transform.localScale *= 1.5f;
				child[1].is巨化 = true;
				child[2].transform.localScale *= 1.5f;
				child[2].is巨化 = true;
			}
		}
	}

	/// <summary>
	/// Example: with constHP 100 and NextDouble 0.5, the child gets (0.5 * 0.4 + 0.1) * 100 = 30,
	/// so child HP ranges from 10% to 50% rounded up. Each sibling's Division adds to the list
	/// before the next sibling is made, so the seeds differ within the same second. The child's
	/// size is set before SetHP and SetRadius so that colour, radius and its own further division
	/// match its level.
	/// </summary>
	private void DivisionOneChild(Vector3 pos)
	{
		if (size != EnemySize.Size5)
		{
			System.Random random = new System.Random(EnemyManger.Instance.list.Count + DateTime.Now.Second);
			double childHp = (random.NextDouble() * 0.4f + 0.1f) * constHP;
			childHp = Math.Ceiling(childHp);
			EnemyManger.Instance.allEnemyHP -= childHp;
			if (child == null)
			{
				child = new List<Enemy>();
			}

			Enemy newChild = EnemyManger.Instance.Func_生成一个enemgy(type).GetComponent<Enemy>();
			newChild.seq = seq;
			newChild.size = (EnemySize)(size + 1);
			newChild.SetHP(childHp);
			newChild.SetColor();
			newChild.SetRadius();
			child.Add(newChild);
			newChild.Division();
		}
	}

	/// <summary>
	/// A coin always drops. The first buff of a game is guaranteed. After that, buffs can drop
	/// until 20 have been made, but not while 3 or more GameBuff objects sit under ddPool, with a
	/// chance set by size.
	/// </summary>
	private void DropCoinsOrBuff()
	{
		Transform prefabCoin = GamePool.SpawnPrefabCoin(this);
		prefabCoin.GetComponent<PrefabCoin>().Func_动画(transform.position);
		gameCoin = double.Parse(GamePref.sInstance.GamingCoin);
		gameCoin += GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.Coin金币价值Level);
		GamePref.sInstance.GamingCoin = gameCoin.ToString();
		if (GameInit.Instance.GameBuffCount == 0)
		{
			GameInit.Instance.Func_根据关卡等级设置buffList();
			BuffType buffType = GameInit.Instance.buffList[Random.Range(0, GameInit.Instance.buffList.Count)];
			Func_根据类型产生buff(buffType);
			GameInit.Instance.GameBuffCount++;
			return;
		}

		if (GameInit.Instance.GameBuffCount < 20)
		{
			GameBuff[] buffs = GameInit.Instance.ddPool.gameObject.GetComponentsInChildren<GameBuff>();
			if (buffs.Length >= 3)
			{
				return;
			}

			string name = gameObject.name;
			// The object name must end in three digits, since they are parsed as an int and mixed
			// into the seed.
			int poolIndex = int.Parse(name.Substring(name.Length - 3, 3));
			Random.InitState(DateTime.Now.Second * (int)(transform.position.x * transform.position.y * transform.position.z * Time.time * 10f) + poolIndex * 10);
			float value = Random.value;
			float dropChance = 0f;
			switch (size)
			{
			case EnemySize.Size1:
				dropChance = 0.7f;
				break;
			case EnemySize.Size2:
				dropChance = 0.25f;
				break;
			case EnemySize.Size3:
				dropChance = 0.2f;
				break;
			case EnemySize.Size4:
				dropChance = 0.15f;
				break;
			case EnemySize.Size5:
				dropChance = 0.1f;
				break;
			}

			if (value < dropChance)
			{
				GameInit.Instance.Func_根据关卡等级设置buffList();
				BuffType buffType = GameInit.Instance.buffList[Random.Range(0, GameInit.Instance.buffList.Count)];
				// From CheckpointLevel 5, a buff outside these four has a 40% chance to be swapped
				// for one of them, each 25% likely.
				if (GamePref.sInstance.CheckpointLevel >= 5 && buffType != BuffType.buff_强化火力 && buffType != BuffType.buff_点石成金 && buffType != BuffType.buff_强化射速 && buffType != BuffType.buff_呼叫支援 && Random.value < 0.4f)
				{
					float goodBuffRoll = Random.value;
					if (goodBuffRoll < 0.25f)
					{
						buffType = BuffType.buff_强化火力;
					}
					else if (goodBuffRoll < 0.5f)
					{
						buffType = BuffType.buff_点石成金;
					}
					else if (goodBuffRoll < 0.75f)
					{
						buffType = BuffType.buff_强化射速;
					}
					else
					{
						buffType = BuffType.buff_呼叫支援;
					}
				}

				Func_根据类型产生buff(buffType);
				GameInit.Instance.GameBuffCount++;
			}
		}
	}

	private void Func_根据类型产生buff(BuffType buffType)
	{
		GameObject buff = null;
		switch (buffType)
		{
		case BuffType.buff_弱化病毒:
			buff = GamePool.Spawnbuff_弱化病毒(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_活化病毒:
			buff = GamePool.Spawnbuff_活化病毒(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_巨化病毒:
			buff = GamePool.Spawnbuff_巨化病毒(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_点石成金:
			buff = GamePool.Spawnbuff_点石成金(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_限制移动:
			buff = GamePool.Spawnbuff_限制移动(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_强化火力:
			buff = GamePool.Spawnbuff_强化火力(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_强化射速:
			buff = GamePool.Spawnbuff_强化射速(this);
			buff.transform.position = transform.position;
			break;
		case BuffType.buff_呼叫支援:
			buff = GamePool.Spawnbuff_呼叫支援(this);
			buff.transform.position = transform.position;
			break;
		}

		GameInit.Instance.gameBuffList.Add(buff.GetComponent<GameBuff>());
	}

	public void HandleDespawn()
	{
		_不会受伤 = false;
		is巨化 = false;
		close = false;
		child.Clear();
		transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Under a Sucker, local scale is own diameter divided by the sucker's diameter so the world
	/// size stays the same: radius 0.65 under radius 1.3 gives 1.3 / 2.6 = 0.5. If suckerEnemy has
	/// any other type, the scale is left unchanged.
	/// </summary>
	public void Func_还原缩放()
	{
		Vector3 ownScale = Vector3.zero;
		if (suckerEnemy != null)
		{
			if (suckerEnemy.type == EnemyType.Type_Sucker吸附病毒)
			{
				Vector3 suckerScale = suckerEnemy.radius * 2f * Vector3.one;
				ownScale = new Vector3(radius * 2f, radius * 2f, 1f);
				transform.localScale = new Vector3(ownScale.x / suckerScale.x, ownScale.y / suckerScale.y, 1f);
			}
		}
		else
		{
			ownScale = new Vector3(radius * 2f, radius * 2f, 1f);
			transform.localScale = ownScale;
		}
	}

	public void SetRadius()
	{
		switch (size)
		{
		case EnemySize.Size1:
			radius = 1.8f;
			depth = -100f;
			speed = 1.2f;
			break;
		case EnemySize.Size2:
			radius = 1.35f;
			depth = -200f;
			speed = 2f;
			break;
		case EnemySize.Size3:
			radius = 1.15f;
			depth = -300f;
			speed = 2.4f;
			break;
		case EnemySize.Size4:
			radius = 0.85f;
			depth = -400f;
			speed = 2.8f;
			break;
		case EnemySize.Size5:
			radius = 0.65f;
			depth = -500f;
			speed = 3.5f;
			break;
		}

		// Scale equals the diameter; for example, Size3 has radius 1.15 and scale 2.3.
		transform.localScale = Vector3.one * radius * 2f;
	}

	public void SetRandomSize_非巨型()
	{
		// Up to CheckpointLevel 5 the odds are 50% Size2, 40% Size3 and 10% Size1; above it they
		// are 5% Size1, 5% Size2 and 30% each for Size3, Size4 and Size5.
		float value = Random.value;
		if (GamePref.sInstance.CheckpointLevel <= 5)
		{
			if (value < 0.5f)
			{
				size = EnemySize.Size2;
			}
			else if (value < 0.9f)
			{
				size = EnemySize.Size3;
			}
			else
			{
				size = EnemySize.Size1;
			}
		}
		else if (value < 0.05f)
		{
			size = EnemySize.Size1;
		}
		else if (value < 0.1f)
		{
			size = EnemySize.Size2;
		}
		else if (value < 0.4f)
		{
			size = EnemySize.Size3;
		}
		else if (value < 0.7f)
		{
			size = EnemySize.Size4;
		}
		else
		{
			size = EnemySize.Size5;
		}
	}

	public void SetRandomSize_巨型()
	{
		size = EnemySize.Size1;
	}

	/// <summary>
	/// Picks a random x that keeps the whole circle inside the side bounds, at enemyPoint's y and
	/// this enemy's depth.
	/// </summary>
	public Vector3 SetPositonUpBorder()
	{
		float y = GameInit.Instance.enemyPoint.transform.position.y;
		float minX = GameInit.Instance.left + radius;
		float maxX = GameInit.Instance.right - radius;
		return new Vector3(Random.Range(minX, maxX), y, depth);
	}

	public Vector3 SetPositonByDepth(Vector3 pos)
	{
		pos = new Vector3(pos.x, pos.y, depth);
		return pos;
	}

	public void SetPosition(Vector3 pos)
	{
		transform.position = pos;
		EnemyManger.Instance.SetPosBySizeBydepthByIndex(this);
	}

	public void SetChildCurDirAndSpeed()
	{
		// Children start moving upward, while SetCurDirAndSpeed aims new enemies downward;
		// normalising keeps the step length the same at every angle.
		curDir = new Vector2(Random.Range(-1f, 1f), 1f);
		curDir = curDir.normalized;
	}

	public void SetCurDirAndSpeed()
	{
		curDir = new Vector2(Random.Range(-1f, 1f), -1f);
		curDir = curDir.normalized;
	}

	/// <summary>
	/// Each Hp assignment runs the full setter, with its event, colour and tween; the ceiling keeps
	/// health whole, so 12.3 becomes 13.
	/// </summary>
	public void SetHP(double _hp)
	{
		constHP = _hp;
		Hp = _hp;
		Hp = Math.Ceiling(Hp);
		textMeshPro.text = GameUpdateCenter.Func_单位转换(Hp);
	}

	public void GetColor()
	{
	}

	/// <summary>
	/// Hands colouring to the component that matches the type; a type not listed here is not
	/// recoloured.
	/// </summary>
	public void SetColor()
	{
		if (type == EnemyType.Type_Empty普通病毒)
		{
			GetComponent<EnemyEmpty>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_CreatChild发射病毒)
		{
			GetComponent<EnemyCreatChild>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_DestoryBoom爆炸病毒)
		{
			GetComponent<EnemyDestoryBoom>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_Close防御病毒)
		{
			GetComponent<EnemyClose>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_SlowDown减速病毒)
		{
			GetComponent<EnemySlowDown>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_AddSpeed快速病毒)
		{
			GetComponent<EnemyAddSpeed>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_ChangeBig膨胀病毒)
		{
			GetComponent<EnemyChangeBig>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_Collision碰撞病毒)
		{
			GetComponent<EnemyCollision>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_Follow追踪病毒)
		{
			GetComponent<EnemyFollow>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_CureOther治愈病毒)
		{
			GetComponent<EnemyCureOther>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_SelfCure再生病毒)
		{
			GetComponent<EnemySelfCure>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_三分病毒)
		{
			GetComponent<EnemySanFen>().SetColorByCheckpointsMaxHp();
		}
		else if (type == EnemyType.Type_Sucker吸附病毒)
		{
			GetComponent<EnemySucker>().SetColorByCheckpointsMaxHp();
		}
	}

	public void PlayAnimation()
	{
		// Every type except Type_CureOther治愈病毒 passes its outside sprite's transform to
		// BaseScaleAnimation.
		if (type != EnemyType.Type_CureOther治愈病毒)
		{
			BaseScaleAnimation(outside.transform);
		}
	}
}
