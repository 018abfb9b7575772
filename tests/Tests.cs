/*
 * Boots the game and the plug-in once through a shared static loader, then uses xUnit to check
 * what the plug-in leaves behind. It checks the faction and its blueprints, the tuned copies in
 * the object pool, and that the game's own assets in the asset dictionary keep their values. Some
 * tests drive components by hand: they send Start and Update messages with a fixed Time.deltaTime
 * and compare velocity, rotation or spawned children with values traced from the same formulas.
 * All tests read one loaded state, and some change shared state such as Time.deltaTime, a
 * blueprint's movement list or its riders, so parallel runs are turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BepInEx;
using Landfall.Modding;
using Landfall.TABS;
using Landfall.TABS.AI;
using Landfall.TABS.AI.Components;
using Landfall.TABS.AI.Components.Condition;
using Landfall.TABS.AI.Components.Modifiers;
using SLMA.UPool;
using UnityEngine;
using Xunit;
using 王国保卫战;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game booted and the plug-in loaded once, as the host program does, with the log it wrote.
static class Loaded
{
    /// <summary>
    /// Everything written to the console while the plug-in started, kept as one string that tests
    /// split into lines.
    /// </summary>
    public static readonly string Log;

    /// <summary>
    /// Runs once, on the first access to any member, so every test shares one boot. If Start
    /// throws, the finally block still restores the console, but the type then fails to initialise
    /// and every later use of Loaded fails too.
    /// </summary>
    static Loaded()
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        // Start is given the file location of the assembly that defines UManager.
        try { Program.Start(typeof(UManager).Assembly.Location); }
        finally { Console.SetOut(console); }
        Log = log.ToString();
    }

    /// <summary>
    /// Tests compare results of repeated calls with Assert.Same, so they rely on one key always
    /// yielding the same pooled instance.
    /// </summary>
    public static GameObject Pooled(string key) => MyPool.GetObject(key);
    /// <summary>
    /// Two-level lookup by category and then name; an entry of another type fails the cast with
    /// InvalidCastException.
    /// </summary>
    public static GameObject Asset(string category, string name) => (GameObject)SLMALoader.SDic[category][name];
    public static Material MaterialNamed(string name) => (Material)SLMALoader.SDic["materials"][name];
    public static LandfallUnitDatabase Database => LandfallUnitDatabase.GetDatabase();
    /// <summary>
    /// Single fails when no unit or more than one unit has the name, so a duplicate name cannot
    /// silently pick one.
    /// </summary>
    public static UnitBlueprint Blueprint(string name) => Database.Units.Single(u => u.Entity.Name == name);
}

public class PluginTests
{
    static GameObject Pooled(string key) => Loaded.Pooled(key);

    /// <summary>
    /// Joins eleven fields with spaces in invariant culture, so floats print as "1.25" on any
    /// machine. Unity's bool conversion of LeftWeapon prints "none" when it is null. The last two
    /// fields are the prop count and the child-object count.
    /// </summary>
    static string Stats(UnitBlueprint u) => FormattableString.Invariant(
        $"{u.cost} {u.health} {u.massMultiplier} {u.sizeMultiplier} {u.damageMultiplier} {u.holdinigWithTwoHands} {u.UnitBase.name} {u.RightWeapon.name} {(u.LeftWeapon ? u.LeftWeapon.name : "none")} {u.m_props.Length} {u.objectsToSpawnAsChildren.Length}");

    /// <summary>
    /// Requires exactly one condition on the first event of the first ConditionalEvent below the
    /// move. It also requires the counter to equal the value before it returns that value.
    /// </summary>
    static float Chance(GameObject move)
    {
        EventCondition chance = Assert.Single(move.GetComponentInChildren<ConditionalEvent>().events[0].conditions);
        Assert.Equal(chance.value, chance.counter);
        return chance.value;
    }

    /// <summary>
    /// Collects every material of every renderer below target. It demands at least one, so an
    /// object without renderers cannot pass by having nothing to check.
    /// </summary>
    static void Painted(GameObject target, Color colour)
    {
        Material[] materials = target.GetComponentsInChildren<Renderer>().SelectMany(r => r.materials).ToArray();
        Assert.NotEmpty(materials);
        Assert.All(materials, m => Assert.Equal(colour, m.color));
    }

    /// <summary>
    /// Both team materials of each TeamColor must carry the colour exactly; unlike Painted, an
    /// object with no TeamColor passes.
    /// </summary>
    static void TeamPainted(GameObject target, Color colour) => Assert.All(target.GetComponentsInChildren<TeamColor>(), t =>
    {
        Assert.Equal(colour, t.redMaterial.color);
        Assert.Equal(colour, t.blueMaterial.color);
    });

    /// <summary>
    /// Checks damage, radius and ignoreTeamMates on the pooled explosion. It then checks the root
    /// names of its added-effect prefabs, in order, where no names means no effects. The explosion
    /// is returned so callers can check its scale.
    /// </summary>
    static Explosion Blast(string key, float damage, float radius, params string[] effects)
    {
        Explosion blast = Pooled(key).GetComponent<Explosion>();
        Assert.Equal((damage, radius, true), (blast.damage, blast.radius, blast.ignoreTeamMates));
        Assert.Equal(effects, Pooled(key).GetComponentsInChildren<ExplosionAddEffect>().Select(e => e.EffectPrefab.transform.root.gameObject.name));
        return blast;
    }

    /// <summary>
    /// The body's EyeSpawner must point at the very pooled eyes object, and every mesh renderer on
    /// those eyes must use the named material first.
    /// </summary>
    static void Eyes(string body, string eyes, string material)
    {
        GameObject eyeObject = Pooled(body).GetComponentInChildren<EyeSpawner>().eyeObject;
        Assert.Same(Pooled(eyes), eyeObject);
        Assert.All(eyeObject.GetComponentsInChildren<MeshRenderer>(), r => Assert.Same(Loaded.MaterialNamed(material), r.sharedMaterials[0]));
    }

    [Fact]
    public void BepInExCreatesLoaderWhichStartsMain()
    {
        // Empty lines are dropped. The first remaining line is skipped, the next three must be the
        // start-up banner and the last three the completion messages.
        string[] lines = Loaded.Log.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[] { "运行核心！", "本模组制作by Elbelio", "核心基于SLMAcore" }, lines.Skip(1).Take(3));
        Assert.Equal(new[] { "Loaded 王国保卫战 Successfully", "Elbelio祝您玩的愉快", "Elbelio wished you a pleasant trip" }, lines.Skip(lines.Length - 3));
        // Exactly two plug-in components are expected, the loader first, and the second must sit
        // on an object named after the faction.
        BaseUnityPlugin[] plugins = Resources.FindObjectsOfTypeAll<BaseUnityPlugin>();
        Assert.Equal(new[] { "Loader", "Main" }, plugins.Select(p => p.GetType().Name));
        Assert.Equal("王国保卫战", plugins[1].gameObject.name);
    }

    [Fact]
    public void FactionHoldsTheThreeUnitsWithTheirIcons()
    {
        Faction faction = Loaded.Database.Factions.Single(f => f.Entity.Name == "王国保卫战");
        Assert.Equal(new Color(0.55f, 0.55f, 0.55f), faction.m_FactionColor);
        Assert.Equal(0, faction.index);
        Assert.Same(SLMALoader.SDic["sprites"]["Simulation_KingOfTheHill"], faction.Entity.Icon);
        Assert.Equal(new[] { "艾莉丹", "埃里汎", "雷格森" }, faction.Units.Select(u => u.Entity.Name));
        Assert.All(faction.Units, u =>
        {
            Assert.Contains(u, Loaded.Database.Units);
            // Each unit icon must be an 8 by 8 texture whose sprite rect is 8 wide.
            Assert.Equal((8, 8, 8f), (u.Entity.Icon.texture.width, u.Entity.Icon.texture.height, u.Entity.Icon.rect.width));
        });
    }

    [Fact]
    public void BlueprintsAreTuned()
    {
        // Strings follow the Stats field order: here cost 5000, health 1150, mass 15, size 1.25,
        // damage 5, two-handed, then base and weapons, 11 props and 6 child objects.
        Assert.Equal("5000 1150 15 1.25 5 True 精灵模型 艾莉丹弓箭 none 11 6", Stats(Loaded.Blueprint("艾莉丹")));
        Assert.IsType<KeepRangedDistance>(Assert.Single(Loaded.Blueprint("艾莉丹").MovementComponents));
        Assert.Equal("4000 1150 15 1.25 -8 True 魔法师模型 魔法手 none 9 5", Stats(Loaded.Blueprint("埃里汎")));
        Assert.Equal("5530 2500 15 1.23 3 True 暮光精灵模型 紫焰刀 紫焰刀 4 2", Stats(Loaded.Blueprint("雷格森")));
    }

    [Fact]
    public void BlueprintOfAnotherNameIsLeftUnchanged()
    {
        // The plug-in must leave other blueprints as they are: this one keeps cost 0, health 100,
        // unit scales, no props and no movement components.
        UnitBlueprint other = Loaded.Blueprint("Stand-in soldier");
        Assert.Equal("0 100 1 1 1 False Humanoid Sword_Curved none 0 0", Stats(other));
        Assert.Empty(other.MovementComponents);
    }

    [Fact]
    public void InitTunesPooledCopies()
    {
        Eyes("暮光精灵模型", "雷格森眼睛", "NoiseAddativev_Purple");
        Eyes("精灵模型", "艾莉丹眼睛", "EmberBrighter_Neon_Green");
        Eyes("魔法师模型", "埃里汎眼睛", "NoiseAddativev_Blue");
        Material purple = Loaded.MaterialNamed("M_Renaissance_Purple");
        // Every renderer of the body needs a TeamColor, or GetComponent yields null and the check
        // throws; both team slots must hold the one purple material.
        Assert.All(Pooled("暮光精灵模型").GetComponentsInChildren<Renderer>(), r => Assert.Equal((purple, purple), (r.GetComponent<TeamColor>().redMaterial, r.GetComponent<TeamColor>().blueMaterial)));

        GameObject arrow = Pooled("艾莉丹的箭");
        // A channel of 3 exceeds 1 and is still compared exactly, on team materials and plain
        // materials alike.
        TeamPainted(arrow, new Color(0f, 3f, 0f));
        Painted(arrow, new Color(0f, 3f, 0f));
        // Every SpawnObject under that move must fire this same pooled arrow instance.
        Assert.All(Pooled("飞箭").GetComponentsInChildren<SpawnObject>(), s => Assert.Same(arrow, s.spawnerProjecile));

        Blast("火焰爆炸", 80f, 1f, "火元素");
        Blast("风暴", 100f, 5f, "雷元素", "火元素");
        // The lightning explosion is flattened to x scale 0, and the drain blast below is
        // flattened to y scale 0.
        Assert.Equal(0f, Blast("雷电", 50f, 0.5f, "雷元素").transform.localScale.x);
        Blast("树叶特效", 50f, 0.5f);
        Blast("雷格森重击", 100f, 3f, "雷格森斩击");
        Painted(Pooled("雷格森斩击"), new Color(1.3f, 0f, 1.3f));
        Assert.Equal(0f, Blast("吸血1", 5f, 0.1f, "吸血").transform.localScale.y);
        DamageOverTimeEffect drain = Pooled("吸血").GetComponent<DamageOverTimeEffect>();
        // Multiplier 50 with effect time 0.1.
        Assert.Equal((50f, 0.1f), (drain.damageMultiplier, drain.effectTime));
        // The pooled heavy strike keeps no Explosion anywhere in its hierarchy.
        Assert.Null(Pooled("重击").GetComponentInChildren<Explosion>());
        // Sounds are switched off on these pooled effects only; GameOriginalsKeepTheirValues shows
        // the game's fire-arrow effect still plays.
        Assert.All(new[] { "火元素", "雷元素", "冰元素", "雷格森斩击" }, key => Assert.False(Pooled(key).GetComponent<PlaySoundEffect>().enabled));

        // The two swap moves hand out different weapons through the same Sword_Curved field.
        Assert.Same(Pooled("弯刀"), Pooled("换武器").GetComponent<HuskarlSwap>().Sword_Curved);
        Assert.Same(Pooled("艾莉丹弓箭"), Pooled("换武器1").GetComponent<HuskarlSwap>().Sword_Curved);
    }

    [Fact]
    public void SwapMovesKeepTheirOwnChances()
    {
        // 3 and 7 show that each swap move has its own condition rather than one shared copy.
        Assert.Equal(3f, Chance(Pooled("换武器")));
        Assert.Equal(7f, Chance(Pooled("换武器1")));
    }

    [Fact]
    public void GameOriginalsKeepTheirValues()
    {
        // The game's originals in the asset dictionary must still hold their defaults, so tuning
        // reached only the pooled copies.
        Explosion cannon = Loaded.Asset("explosions", "E_ExplosionBombCannon").GetComponent<Explosion>();
        Assert.Equal((10f, 1f, false, 1f), (cannon.damage, cannon.radius, cannon.ignoreTeamMates, cannon.transform.localScale.x));
        Assert.Empty(cannon.GetComponentsInChildren<ExplosionAddEffect>());
        Assert.NotNull(Loaded.Asset("explosions", "E_ExplosionSamuraiGiant").GetComponent<Explosion>());
        Assert.True(Loaded.Asset("effects", "6__E_FireArrowEffect").GetComponent<PlaySoundEffect>().enabled);
        Assert.Equal(1f, Chance(Loaded.Asset("moves", "Halfling_Jump")));
        Assert.Null(Loaded.Asset("projectiles", "P_FireBall").GetComponent<追踪>());

        RangeWeapon bow = Loaded.Asset("weapons", "Bow").GetComponent<RangeWeapon>();
        Assert.Equal((1, "Arrow"), (bow.numberOfObjects, bow.ObjectToSpawn.name));
        TeamColor team = bow.ObjectToSpawn.GetComponent<TeamColor>();
        Assert.Equal((new Color(1f, 0f, 0f), new Color(0f, 0f, 1f)), (team.redMaterial.color, team.blueMaterial.color));
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Loaded.MaterialNamed("M_Plain").color);
        GameObject eyes = Loaded.Asset("bases", "Humanoid").GetComponentInChildren<EyeSpawner>().eyeObject;
        Assert.All(eyes.GetComponentsInChildren<MeshRenderer>(), r => Assert.Same(Loaded.MaterialNamed("M_Plain"), r.sharedMaterials[0]));
    }

    [Fact]
    public void WeaponsAreTuned()
    {
        RangeWeapon bow = Pooled("艾莉丹弓箭").GetComponent<RangeWeapon>();
        // Counter and cooldown are both 0.4; three arrows per shot, range 20, spread 20.
        Assert.Equal((0.4f, 0.4f, 3, 20f, 20f), (bow.internalCooldown, bow.internalCounter, bow.numberOfObjects, bow.maxRange, bow.spread));
        Assert.Same(Pooled("艾莉丹的箭"), bow.ObjectToSpawn);
        RangeWeapon hand = Pooled("魔法手").GetComponent<RangeWeapon>();
        // The tuple lists counter before cooldown here: 0.5 and 0.6, with range 13.
        Assert.Equal((0.5f, 0.6f, 13f), (hand.internalCounter, hand.internalCooldown, hand.maxRange));
        Assert.Same(Pooled("魔法发射物"), hand.ObjectToSpawn);
        Assert.Equal(0.3f, Pooled("紫焰刀").GetComponent<MeleeWeapon>().internalCooldown);
        Assert.Same(Pooled("吸血1"), Pooled("紫焰刀").GetComponent<MeleeWeaponSpawn>().objectToSpawn);
    }

    [Fact]
    public void ProjectilesSpawnTheirBlastsAndHome()
    {
        // ProjectileHit must spawn exactly one object, and that object is returned.
        GameObject Spawned(string key) => Assert.Single(Pooled(key).GetComponent<ProjectileHit>().objectsToSpawn).objectToSpawn;
        Assert.Same(Pooled("树叶特效"), Spawned("森林箭"));
        // Only the fire and lightning projectiles carry the homing component; the forest arrow
        // does not.
        Assert.Null(Pooled("森林箭").GetComponent<追踪>());
        Assert.Same(Pooled("火焰爆炸"), Spawned("火焰发射物"));
        Assert.NotNull(Pooled("火焰发射物").GetComponent<追踪>());
        Assert.Same(Pooled("雷电"), Spawned("雷电发射物"));
        Assert.NotNull(Pooled("雷电发射物").GetComponent<追踪>());
    }

    [Fact]
    public void CombatMovesAreTuned()
    {
        // Both helpers take the first matching component anywhere below the pooled move.
        SpawnObject Spawn(string key) => Pooled(key).GetComponentInChildren<SpawnObject>();
        DodgeMove Dodge(string key) => Pooled(key).GetComponentInChildren<DodgeMove>();
        Assert.Equal((Pooled("森林箭"), 10, 140f), (Spawn("专注射击").objectToSpawn, Spawn("专注射击").numberToSpawn, Spawn("专注射击").spread));
        Assert.Equal((10, 3f), (Spawn("飞箭").numberToSpawn, Chance(Pooled("飞箭"))));
        Assert.Equal((0.35f, 3f), (Dodge("反击").forceMultiplier, Chance(Pooled("反击"))));
        Assert.Equal((0.55f, 3f), (Dodge("反击1").forceMultiplier, Chance(Pooled("反击1"))));
        Assert.Equal(0.15f, Dodge("特殊斩击").forceMultiplier);
        Painted(Pooled("特殊斩击"), new Color(0f, 1.7f, 0f));
        // Six fireballs, used within range 20.
        Assert.Equal((Pooled("火焰发射物"), 6, 20f), (Spawn("火焰缄印").objectToSpawn, Spawn("火焰缄印").numberToSpawn, Dodge("火焰缄印").maxRange));
        Painted(Pooled("火焰缄印"), new Color(10f, 0f, 0f));
        Assert.Equal((Pooled("风暴"), 35f), (Spawn("元素风暴").objectToSpawn, Dodge("元素风暴").maxRange));
        Painted(Pooled("元素风暴"), new Color(9f, 0f, 9f));
        Assert.Equal((Pooled("雷电发射物"), 3, 35f), (Spawn("避雷针").objectToSpawn, Spawn("避雷针").numberToSpawn, Dodge("避雷针").maxRange));
        Painted(Pooled("避雷针"), new Color(0f, 3f, 3f));
        Painted(Pooled("雷格森愤怒"), new Color(9f, 0f, 9f));
        Assert.Same(Pooled("雷格森重击"), Spawn("异能连斩").objectToSpawn);
    }

    [Fact]
    public void EachPropGetsItsFixedColour()
    {
        // Only props with a PropItem count; the three blueprints hold 23 of them together.
        GameObject[] props = new[] { "艾莉丹", "埃里汎", "雷格森" }.SelectMany(n => Loaded.Blueprint(n).m_props).Where(p => p.GetComponent<PropItem>()).ToArray();
        Assert.Equal(23, props.Length);
        Assert.All(props, prop =>
        {
            TeamColor team = prop.GetComponent<TeamColor>();
            // Each prop needs its own red material, not the shared team red. Red and blue must
            // match so the prop looks the same on either team, and its first material must not be
            // plain grey.
            Assert.NotSame(Loaded.MaterialNamed("M_TeamRed"), team.redMaterial);
            Assert.Equal(team.redMaterial.color, team.blueMaterial.color);
            Assert.NotEqual(Loaded.MaterialNamed("M_Plain").color, prop.GetComponent<Renderer>().materials[0].color);
        });
        // The team materials and the renderer materials are set separately, so one object carries
        // 0.4 in one and 0.7 in the other.
        TeamPainted(Pooled("艾莉丹披风"), new Color(0f, 0.4f, 0f));
        Painted(Pooled("艾莉丹披风"), new Color(0f, 0.7f, 0f));
        TeamPainted(Pooled("埃里汎衬衫"), new Color(0f, 0f, 0.7f));
        Painted(Pooled("埃里汎衬衫"), new Color(0f, 0f, 0.5f));
    }

    [Fact]
    public void SwapMoveRearmsTheUnitForCloseCombat()
    {
        UnitBlueprint blueprint = Loaded.Blueprint("艾莉丹");
        // DoMove replaces the blueprint's movement list, so the original list is put back in
        // finally; otherwise BlueprintsAreTuned would see NeverStopRunning.
        List<IMovementComponent> movement = blueprint.MovementComponents;
        Unit unit = Object.Instantiate(blueprint.UnitBase).GetComponent<Unit>();
        unit.unitBlueprint = blueprint;
        blueprint.SetWeapon(unit, Team.Red, blueprint.RightWeapon, null, HoldingHandler.HandType.rightHand, Quaternion.identity, new List<GameObject>(), false);
        // Per Stats this blueprint has no left weapon, so the left hand is armed with null.
        blueprint.SetWeapon(unit, Team.Red, blueprint.LeftWeapon, null, HoldingHandler.HandType.leftHand, Quaternion.identity, new List<GameObject>(), false);
        WeaponItem bow = unit.holdingHandler.rightObject;
        // m_isRangedUnit is set through SLMA.s.SetField, and UpdateECSValues is called so the AI
        // flag reflects it before the swap.
        SLMA.s.SetField(unit.api, "m_isRangedUnit", true);
        unit.api.UpdateECSValues();
        // The move is parented under the unit; SwapMoveOutsideAUnitDoesNothing shows that without
        // this it changes nothing.
        GameObject move = Object.Instantiate(Pooled("换武器"), unit.transform.position, Quaternion.identity, unit.transform);
        try
        {
            move.GetComponent<HuskarlSwap>().DoMove(null, null, null);
            // Unity's overloaded == is true for a destroyed object, so this checks that the bow
            // was destroyed; Assert.Null would test only the C# reference.
            Assert.True(bow == null);
            Assert.Equal("弯刀(Clone)", unit.holdingHandler.rightObject.gameObject.name);
            Assert.Null(unit.holdingHandler.leftObject);
            Assert.Equal((HoldingHandler.HandActivity.canAttack, HoldingHandler.HandActivity.canAttack), (unit.holdingHandler.rightHandActivity, unit.holdingHandler.leftHandActivity));
            Assert.Null(unit.data.weaponHandler.fistRefernce);
            Assert.IsType<NeverStopRunning>(Assert.Single(blueprint.MovementComponents));
            Assert.False(unit.api.IsRangedInAI);
        }
        finally { blueprint.MovementComponents = movement; }
    }

    [Fact]
    public void SwapMoveOutsideAUnitDoesNothing()
    {
        List<IMovementComponent> movement = Loaded.Blueprint("艾莉丹").MovementComponents;
        // Instantiated with no parent, the move finds no unit, and the blueprint keeps the very
        // same list.
        Object.Instantiate(Pooled("换武器")).GetComponent<HuskarlSwap>().DoMove(null, null, null);
        Assert.Same(movement, Loaded.Blueprint("艾莉丹").MovementComponents);
    }

    [Fact]
    public void FireballHomesOnItsTargetAndSpirals()
    {
        // The fireball's homing shares upTarget with the game's magic missile, whose curves are
        // reused to predict velocity.
        MoveTransformMissile missile = Loaded.Asset("projectiles", "P_MagicMissile").GetComponent<MoveTransformMissile>();
        GameObject fireball = Object.Instantiate(Pooled("火焰发射物"));
        追踪 homing = fireball.GetComponent<追踪>();
        Assert.Same(missile.upTarget, homing.upTarget);
        Rigidbody rig = new GameObject("Target").AddComponent<Rigidbody>();
        // With the target 10 along z, the expected formula uses direction (0,0,1) and evaluates
        // the range curve at 10.
        rig.position = new Vector3(0f, 0f, 10f);
        fireball.GetComponent<SpellTarget>().rig = rig;
        MoveTransform move = fireball.GetComponent<MoveTransform>();
        fireball.SendMessage("Start");
        // A fixed 0.02 s frame makes the prediction reproducible; the value stays set for later
        // tests.
        Time.deltaTime = 0.02f;
        for (int frame = 1; frame <= 3; frame++)
        {
            // Frame 3 gives counter 0.06, the time at which every curve is sampled for that
            // update.
            float dt = Time.deltaTime, counter = frame * dt;
            // Adds 50 times the force curve times dt toward the target. It also adds 200 times the
            // range curve at 10, times the up-force time curve, times dt along upTarget.forward.
            Vector3 expected = move.velocity + new Vector3(0f, 0f, 1f) * 50f * missile.forceOverTime.Evaluate(counter) * dt
                + homing.upTarget.forward * 200f * missile.upForceOverRange.Evaluate(10f) * missile.upForceOverTimes.Evaluate(counter) * dt;
            // Drag then removes 15 times the drag curve times dt of that sum.
            expected -= expected * 15f * missile.dragOverTime.Evaluate(counter) * dt;
            // The rotation is captured before Update and must differ afterwards, so upTarget turns
            // on every frame.
            Quaternion turn = homing.upTarget.rotation;
            fireball.SendMessage("Update");
            Assert.True(Vector3.Distance(expected, move.velocity) < 1E-4f);
            Assert.NotEqual(turn, homing.upTarget.rotation);
        }
    }

    [Fact]
    public void WithoutATargetRigOnlyUpTargetTurns()
    {
        // No SpellTarget rig is set, so one Update must leave the velocity (1,2,3) untouched while
        // upTarget still turns.
        GameObject fireball = Object.Instantiate(Pooled("雷电发射物"));
        追踪 homing = fireball.GetComponent<追踪>();
        MoveTransform move = fireball.GetComponent<MoveTransform>();
        move.velocity = new Vector3(1f, 2f, 3f);
        fireball.SendMessage("Start");
        Time.deltaTime = 0.02f;
        Quaternion turn = homing.upTarget.rotation;
        fireball.SendMessage("Update");
        Assert.Equal(new Vector3(1f, 2f, 3f), move.velocity);
        Assert.NotEqual(turn, homing.upTarget.rotation);
    }

    [Fact]
    public void SpawnedDaggerGetsAPurpleFlame()
    {
        // Spawned at (1,2,3) with no parent; Start must add the flame as the first child.
        GameObject dagger = Object.Instantiate(Pooled("紫焰刀"), new Vector3(1f, 2f, 3f), Quaternion.identity, null);
        dagger.SendMessage("Start");
        Transform flame = dagger.transform.GetChild(0);
        Assert.Equal("fire(Clone)", flame.gameObject.name);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), flame.localScale);
        // The flame sits 0.185 below the dagger at half scale.
        Assert.Equal(new Vector3(1f, 2f - 0.185f, 3f), flame.position);
        ParticleSystem particles = flame.GetComponentInChildren<ParticleSystem>();
        Assert.Equal((true, new Color(1.3f, 0f, 1.3f)), (particles.loop, particles.startColor));
        // Only the clone loops; the pooled fire still does not, so the change goes to the copy.
        Assert.False(Pooled("fire").GetComponentInChildren<ParticleSystem>().loop);
    }

    [Fact]
    public void RiderSetsTheBlueprintsRiders()
    {
        UnitBlueprint[] riders = { Loaded.Blueprint("埃里汎") };
        // The array is stored as given, not copied, and it is not reset after the test.
        UManager.rider(Loaded.Blueprint("雷格森"), riders);
        Assert.Same(riders, Loaded.Blueprint("雷格森").Riders);
    }

    [Fact]
    public void GetStreamSpriteThrowsForANameThatIsNotEmbedded()
    {
        // A name with no matching embedded resource ends in NullReferenceException rather than a
        // null result.
        Assert.Throws<NullReferenceException>(() => UManager.GetStreamSprite("missing.png"));
    }
}
