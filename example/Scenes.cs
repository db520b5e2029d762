// The four levels' scenes, built as the Unity player would load them: only what the scripts look up or are given.
// Art and sound are blank named placeholders.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Level 0 adds managers, 1 the intro textures, 2 the menu. Any other value builds the battle.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 0)
		{
			new GameObject("weaponManage").AddComponent<weaponManage>();
			new GameObject("music").AddComponent<music>();
		}
		else if (level == 1)
		{
			gameNew g = new GameObject("gameNew").AddComponent<gameNew>();
			g.manhua = Tex("manhua");
			g.manhua2 = Tex("manhua2");
		}
		else if (level == 2)
			Menu();
		else
			Battle();
	}

	static Texture2D Tex(string name) { return new Texture2D { name = name }; }

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// Places the child at local (x, y, 0) under the parent.
	/// </summary>
	static GameObject Child(GameObject parent, string name, float x, float y)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static void MyGame()
	{
		GameObject g = new GameObject("mygame");
		g.AddComponent<AudioSource>();
		g.AddComponent<mygame>();
	}

	static void Menu()
	{
		MyGame();
		GameObject shop = new GameObject("shop").AsPrefab();
		shop.AddComponent<main>().bg = Tex("shop");
		GameObject panel = new GameObject("main").AsPrefab();
		panel.tag = "GUI";
		panel.AddComponent<main>().bg = Tex("jihuo_bg");
		panel.AddComponent<jihuo>().shop = shop;
		StageMain s = new GameObject("StageMain").AddComponent<StageMain>();
		s.bg = Tex("stage_bg");
		s.images = Tex("lock");
		// Seven lock textures named lock_gun1 to lock_gun7, which is index plus one.
		s.gus = new Texture[7];
		for (int i = 0; i < 7; i++) s.gus[i] = Tex("lock_gun" + (i + 1));
		s.fanye = Tex("fanye");
		s.fanye2 = Tex("fanye2");
		s.main = panel;
	}

	// an effect that ends itself, its animation on a child
	static GameObject Effect(string name, out GameObject model)
	{
		GameObject g = new GameObject(name).AsPrefab();
		model = Child(g, "model", 0, 0);
		model.AddComponent<Animation>();
		return g;
	}

	/// <summary>
	/// Each monster gets the "enemy" tag, a collider, a rigidbody, its AI, a "model" child with the
	/// Animation, and a "firepoint" child at (0.6, 0.3).
	/// </summary>
	static GameObject Monster<T>(string name, out T ai) where T : MonoBehaviour
	{
		GameObject g = new GameObject(name).AsPrefab();
		g.tag = "enemy";
		g.AddComponent<Collider>().radius = 0.6f;
		// With the Rigidbody, the AI's collision and trigger handlers fire for bullets and the
		// "dead" object.
		g.AddComponent<Rigidbody>();
		ai = g.AddComponent<T>();
		// The AI scripts drive animation through their model reference, so the Animation sits on
		// this child.
		Child(g, "model", 0, 0).AddComponent<Animation>();
		Child(g, "firepoint", 0.6f, 0.3f);
		return g;
	}

	/// <summary>
	/// Lookups by child name depend on the names set in Monster and Effect.
	/// </summary>
	static GameObject Model(GameObject monster) { return monster.transform.Find("model").gameObject; }

	static GameObject FirePoint(GameObject monster) { return monster.transform.Find("firepoint").gameObject; }

	static void Battle()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<Backdrop>();
		stagesetting setting = cam.AddComponent<stagesetting>();
		setting.ca = cam;
		setting.bg1 = Tex("bg1");
		setting.bg2 = Tex("bg2");
		setting.bg3 = Tex("bg3");
		MyGame();
		Gun_image gunImage = new GameObject("Gun_image").AddComponent<Gun_image>();
		gunImage.q3 = new Material { name = "q3" };
		gunImage.Gun_images = new Texture2D[9];
		for (int i = 0; i < 9; i++) gunImage.Gun_images[i] = Tex("gun" + i);

		GameObject model;
		GameObject boom = new GameObject("boom").AsPrefab();
		// Each bullet's boom1 gets this object as its boom.
		boom.AddComponent<desboom>();
		GameObject gunFire = Effect("gunfire", out model);
		gunFire.AddComponent<huohua>().animat = model.transform;
		GameObject firework = Effect("firework", out model);
		firework.AddComponent<xiaoguo>().animat = model;
		GameObject boomPre = Effect("BoomPre", out model);
		boomPre.AddComponent<BoomSprit>().BoomAnimation = model;
		GameObject duyao = Effect("duyao", out model);
		duyao.AddComponent<DuyaoSprit>().DuyaoGameObject = model;
		GameObject dun = Effect("dun", out model);
		dun.AddComponent<Dunsprit>().DunGameObject = model;
		GameObject fire = new GameObject("FirePre").AsPrefab();
		fire.AddComponent<FireSprit>();
		GameObject penqi = new GameObject("penqi").AsPrefab();
		penqi.AddComponent<Animation>();

		EnemyAI01 gw;
		GameObject gw1 = Monster("GW1", out gw);
		gw.guaiwu = Model(gw1); gw.guaiwuID = 1; gw.guaiwuHP = 2; gw.guaiwuAttack = 5; gw.sudu = 1.2f;
		gw.firework = firework; gw.firework2 = boomPre;
		GameObject gw2 = Monster("GW2", out gw);
		gw.guaiwu = Model(gw2); gw.guaiwuID = 2; gw.guaiwuHP = 1; gw.guaiwuAttack = 20; gw.sudu = 1.5f;
		gw.firework = firework; gw.firework2 = boomPre;
		GameObject gw6 = Monster("GW6", out gw);
		gw.guaiwu = Model(gw6); gw.guaiwuID = 6; gw.guaiwuHP = 3; gw.guaiwuAttack = 8; gw.sudu = 1f;
		gw.firework = firework; gw.firework2 = boomPre;
		EnemyAI03 gw03;
		GameObject gw3 = Monster("GW3", out gw03);
		gw03.guaiwu = Model(gw3); gw03.guaiwuID = 3; gw03.guaiwuHP = 50; gw03.guaiwuAttack = 10; gw03.sudu = 1f;
		gw03.penqi = penqi; gw03.penqidian = FirePoint(gw3).transform; gw03.firework = firework;
		BossAI bossAI;
		GameObject boss = Monster("Boss", out bossAI);
		bossAI.boss = Model(boss); bossAI.sudu = 0.8f; bossAI.firework = firework;

		Enemy_NumOne_AI one;
		GameObject xg01 = Monster("xg01", out one);
		one.Enemy_One_GameObject = Model(xg01); one.Enemy_One_Speed = 1.5f;
		Enemy_NumTwo_AI two;
		GameObject xg02 = Monster("xg02", out two);
		two.Enemy_NumTwo_GameObject = Model(xg02); two.Enemy_NumTwo_Speed = 1.5f;
		Enemy_NumThree_AI three;
		GameObject xg03 = Monster("xg03", out three);
		three.Enemy_NumThree_GameObject = Model(xg03); three.Enemy_NumThree_Speed = 1.5f; three.BoomPre = boomPre;
		Enemy_NumFour_AI four;
		GameObject xg04 = Monster("xg04", out four);
		four.Enemy_NumFour_GameObject = Model(xg04); four.Enemy_NumFour_Speed = 1.2f; four.Attack = 10;
		Enemy_NumFive_AI five;
		GameObject xg5 = Monster("xg5", out five);
		five.Enemy_NumFive_GameObject = Model(xg5); five.Enemy_NumFive_Speed = 1.2f; five.Attack = 10;
		Model(xg5).AddComponent<xg05Control>();
		Enemy_NumSix_AI six;
		GameObject xg06 = Monster("xg06", out six);
		six.Enemy_NumSix_GameObject = Model(xg06); six.Enemy_NumSix_Speed = 1.2f; six.Attack = 10;
		Model(xg06).AddComponent<xg5Contro>();
		Enemy_NumSeven_AI seven;
		GameObject xg07 = Monster("xg07", out seven);
		seven.Enemy_NumSeven_GameObject = Model(xg07); seven.Enemy_NumSeven_Speed = 1.2f; seven.Attack = 10;
		seven.FirePre = duyao; seven.FirePoint = FirePoint(xg07);
		Enemy_NumEigth_AI eight;
		GameObject xg08 = Monster("xg08", out eight);
		eight.Enemy_NumEigth_GameObject = Model(xg08); eight.Enemy_NumEigth_Speed = 1.2f; eight.Attack = 10;
		eight.FirePre = fire; eight.FirePoint = FirePoint(xg08);
		Enemy_NumNine_AI nine;
		GameObject xg09 = Monster("xg09", out nine);
		nine.Enemy_NumNine_GameObject = Model(xg09); nine.Enemy_NumNine_Speed = 1f;
		nine.FirePre = fire; nine.FirePoint = FirePoint(xg09);
		Enemy_NumTen_AI ten;
		GameObject xg10 = Monster("xg10", out ten);
		ten.Enemy_NumTen_GameObject = Model(xg10); ten.Enemy_NumTen_Speed = 1.2f; ten.Attack = 10;
		ten.FirePre = dun; ten.FirePoint = FirePoint(xg10);

		// The stage child is named after the current stage; Stage 3 gives "Stage3" under "Stages".
		GameObject stage = Child(new GameObject("Stages"), "Stage" + EnemyGenerate.Stage, 0, 0);
		// The first argument after the name is the queue's enemyNum, and the objects after it make
		// up the queue.
		Queue(stage, "queue1", 6, gw1, gw2, xg01, xg02, xg03, xg04, xg5);
		Queue(stage, "queue2", 6, gw6, gw3, boss, xg06, xg07, xg08, xg09);
		Queue(stage, "queue3", 4, gw1, xg10);

		GameObject generator = new GameObject("EnemyGenerate");
		EnemyGenerate generate = generator.AddComponent<EnemyGenerate>();
		Transform[] points = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			points[i] = Child(generator, "point" + i, 8, 1 - 1.5f * i).transform;
			// Turned 180° about y so local +x points to world -x, toward the hero at x -6. This
			// holds for anything spawned with this rotation.
			points[i].rotation = Quaternion.Euler(0, 180, 0);
		}
		generate.vc = new GameObject("vc").AsPrefab();
		gameVc vc = generate.vc.AddComponent<gameVc>();
		vc.game_vc = Tex("game_vc");
		vc.vc_audio = Clip("vc_audio");
		generate.loss = new GameObject("loss").AsPrefab();
		generate.loss.AddComponent<game_loss>().loss_pic = Tex("loss_pic");
		generate.tips = new GameObject("tips").AsPrefab();
		generate.tips.AddComponent<tips>();

		// Must be named "zhujue", because every enemy finds the player with
		// GameObject.Find("zhujue").
		GameObject hero = new GameObject("zhujue");
		hero.transform.position = new Vector3(-6, -0.5f, 0);
		GameObject gun = Child(hero, "gun", 0.5f, 0.3f);
		GameObject yun = Child(hero, "yun", 0, 1.2f);
		yun.AddComponent<Renderer>().enabled = false;
		yun.AddComponent<LookAt>().target = cam.transform;
		player p = hero.AddComponent<player>();
		p.firepoint = Child(hero, "firepoint", 1.2f, 0.3f).transform;
		p.zhongxin2 = gun;
		p.yun = yun;
		p.bulletpic = Tex("bulletpic");
		p.waitSound = Clip("wait");
		p.bullet = new GameObject[9];
		p.Gun_Fire = new GameObject[9];
		p.shotSound = new AudioClip[9];
		// One entry per gun index 0–8. These arrays and Gun_images all have length 9.
		p.fireRate = new float[] { 0.2f, 0.5f, 0.3f, 0.15f, 0.8f, 0.1f, 0.3f, 0.6f, 1f };
		p.boomRate = new float[] { 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f };
		for (int i = 0; i < 9; i++)
		{
			GameObject bullet = new GameObject("bullet" + i).AsPrefab();
			// Bullet tag plus trigger collider make the enemies' OnTriggerEnter read
			// boom1.attackForce.
			bullet.tag = "bullet";
			Collider c = bullet.AddComponent<Collider>();
			c.radius = 0.2f;
			c.isTrigger = true;
			bullet.AddComponent<Rigidbody>();
			ClearBullet clear = bullet.AddComponent<ClearBullet>();
			clear.sudu = 15;
			clear.liveTime = 2;
			bullet.AddComponent<boom1>().boom = boom;
			p.bullet[i] = bullet;
			p.Gun_Fire[i] = gunFire;
			p.shotSound[i] = Clip("shot" + i);
		}
		hero.AddComponent<playerControl>().gunObj = gun;

		GameObject bus = new GameObject("bus");
		bus.tag = "bus";
		bus.transform.position = new Vector3(-5, -0.5f, 0);
		bus.AddComponent<atmHp>();
		// Four chickens, so at most four enemies can hold a claim at once.
		for (int i = 0; i < 4; i++)
		{
			GameObject chicken = new GameObject("chicken" + i);
			chicken.tag = "Chicken";
			// Places the chickens in a 2x2 grid: i=0 at (-3.5,-2.5), 1 at (-2.5,-2.5), 2 at
			// (-3.5,-3.5), 3 at (-2.5,-3.5).
			chicken.transform.position = new Vector3(-3.5f + i % 2, -2.5f - i / 2, 0);
			ChickenSprit c = chicken.AddComponent<ChickenSprit>();
			c.Chicken_Boold = 30;
			c.Chicken_Speed = 1;
			c.Blood_loss = 10;
			c.Chicken_GameObject = Child(chicken, "model", 0, 0);
		}
		// Enemies walking back along +x hit this object at x 14, radius 5, and set isDeath.
		GameObject dead = new GameObject("dead");
		dead.tag = "dead";
		dead.transform.position = new Vector3(14, 0, 0);
		dead.AddComponent<Collider>().radius = 5;

		ManagementSprit manager = new GameObject("ManagementSprit").AddComponent<ManagementSprit>();
		manager.EnemyPre = new GameObject[] { xg10, xg10 };
		manager.EnemyCreatPoint = points;
		manager.Max_TimeAfterCreat = 20;
		manager.Max_SceneEnemyNum = 3;
	}

	static void Queue(GameObject stage, string name, int enemyNum, params GameObject[] queue)
	{
		EnemyQueue q = Child(stage, name, 0, 0).AddComponent<EnemyQueue>();
		q.enemyNum = enemyNum;
		// Every queue uses the same interval of 3.
		q.genIntervalTime = 3;
		q.queue = queue;
	}
}
