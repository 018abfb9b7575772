// Stands in for the host game's loaded assets: the boot makes, from one plain table, each asset
// that the plug-in looks up by name, with only the parts that the plug-in reaches, and the game's
// own faction with one unit.
using System;
using Landfall.TABS.AI;
using Landfall.TABS.AI.Components;
using Landfall.TABS.AI.Components.Condition;
using Landfall.TABS.UnitEditor;
using UnityEngine;

namespace Landfall.TABS
{
    public static class GameAssets
    {
        public static void Boot()
        {
            Material plain = new Material { name = "M_Plain", color = new Color(0.5f, 0.5f, 0.5f) };
            Material red = new Material { name = "M_TeamRed", color = new Color(1f, 0f, 0f) }, blue = new Material { name = "M_TeamBlue", color = new Color(0f, 0f, 1f) };
            foreach (string name in new[] { "NoiseAddativev_Purple", "M_Renaissance_Purple", "EmberBrighter_Neon_Green", "NoiseAddativev_Blue" })
                new Material { name = name };
            Sprite.Create(new Texture2D(64, 64), new Rect(0f, 0f, 64f, 64f), new Vector2(0.5f, 0.5f)).name = "Simulation_KingOfTheHill";

            Action<GameObject> painted = o => o.AddComponent<MeshRenderer>().sharedMaterials = new[] { plain };
            Action<GameObject> teamColoured = o =>
            {
                painted(o);
                TeamColor colour = o.AddComponent<TeamColor>();
                colour.redMaterial = red;
                colour.blueMaterial = blue;
            };
            Action<GameObject> chance = o => o.AddComponent<ConditionalEvent>().events = new[]
            {
                new ConditionalEventEntry { conditions = new[] { new EventCondition { conditionType = EventCondition.ConditionType.Chance, value = 1f, counter = 1f } } }
            };
            Action<GameObject> ability = o => o.AddComponent<SpecialAbility>();
            Action<GameObject> dodge = o => { ability(o); o.AddComponent<DodgeMove>(); };
            Action<GameObject> spawner = o => { dodge(o); o.AddComponent<SpawnObject>(); painted(o); };
            Action<GameObject> projectile = o => { o.AddComponent<ProjectileHit>(); o.AddComponent<MoveTransform>(); o.AddComponent<SpellTarget>(); };
            Action<GameObject> prop = o => { o.AddComponent<PropItem>(); teamColoured(o); };
            Action<GameObject> sounding = o => { o.AddComponent<PlaySoundEffect>(); Child(o, "Effect").AddComponent<UnitEffectBase>(); painted(o); };
            Action<GameObject> explosion = o => o.AddComponent<Explosion>();
            Action<GameObject> melee = o => { o.AddComponent<WeaponItem>(); o.AddComponent<MeleeWeapon>(); };
            Action<GameObject> ranged = o => { o.AddComponent<WeaponItem>(); o.AddComponent<RangeWeapon>(); };

            var table = new[]
            {
                Row("Move_Arrow_Volley", o => { ability(o); chance(o); Child(o, "Volley").AddComponent<SpawnObject>(); Child(o, "Volley").AddComponent<SpawnObject>(); }),
                Row("Move_Shogun_Slash", o => { dodge(o); painted(o); }),
                Row("Jester_Dodge", o => { dodge(o); chance(o); }),
                Row("SpinToWin_Red Jade", o => { dodge(o); chance(o); }),
                Row("SwordCasting", ability),
                Row("Move_RedJade_Tornado", spawner),
                Row("Move_Jarl_IceArena", spawner),
                Row("Move_Jarl_Enrage", o => { ability(o); painted(o); }),
                Row("Halfling_Jump", o => { ability(o); chance(o); }),
                Row("P_FireBall", projectile),
                Row("P_Zeus-", projectile),
                Row("P_Icicle-", projectile),
                Row("p_HandCannon-", projectile),
                Row("P_Bow", o => { projectile(o); teamColoured(o); }),
                Row("E_PriestHeal-", o => { projectile(o); teamColoured(o); }),
                Row("P_MagicMissile", o =>
                {
                    projectile(o);
                    MoveTransformMissile missile = o.AddComponent<MoveTransformMissile>();
                    missile.upTarget = Child(o, "upTarget").transform;
                    missile.upTarget.rotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
                    missile.upForceOverRange = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(10f, 1f));
                    missile.upForceOverTimes = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(2f, 0f));
                    missile.dragOverTime = new AnimationCurve(new Keyframe(0f, 0.2f), new Keyframe(1f, 1f));
                    missile.forceOverTime = new AnimationCurve(new Keyframe(0f, 0.5f), new Keyframe(1f, 1f));
                }),
                Row("Medieval_KnightCape001", prop),
                Row("Medieval_Shirt002", prop),
                Row("Western_gloves001", prop),
                Row("Medieval_ChestArmor001", prop),
                Row("western_hair003", prop),
                Row("Pirate_Hair004", prop),
                Row("SpawnEyes_DarkPeasant", prop),
                Row("Shorts001", prop),
                Row("Medieval_Pants002", prop),
                Row("Good_TimeNinjaShoes001", prop),
                Row("executioner_Boots001", prop),
                Row("legacy_superboxer_hair001", prop),
                Row("Asia_Vest001", prop),
                Row("Asia_Shirt005", prop),
                Row("Asia_Shirt003", prop),
                Row("Ancient_Belt001", prop),
                Row("Asia_Pants005", prop),
                Row("Ancient_Belt004", prop),
                Row("evil_firebat_hair001", prop),
                Row("davinci_hair001", prop),
                Row("VigilanteBoots001", prop),
                Row("legacy_barrelroller_pants001", prop),
                Row("wilnyl_Gloves001", prop),
                Row("6__E_FireArrowEffect", sounding),
                Row("E_Leg_WizardThrow_Effect", sounding),
                Row("E_IceArenaEffect", sounding),
                Row("E_CrowColor", o => o.AddComponent<UnitEffectBase>()),
                Row("1_E_Heal", o => o.AddComponent<DamageOverTimeEffect>()),
                Row("E_FireEffect", o => { o.AddComponent<UnitEffectBase>(); Child(o, "Fire").AddComponent<ParticleSystem>(); }),
                Row("Bow", o =>
                {
                    ranged(o);
                    var arrow = new GameObject("Arrow");
                    teamColoured(arrow);
                    o.GetComponent<RangeWeapon>().ObjectToSpawn = arrow;
                }),
                Row("Throw_Thunderbolt", ranged),
                Row("Sword_Curved", melee),
                Row("Assassin_Dagger", melee),
                Row("Humanoid", o =>
                {
                    Unit unit = o.AddComponent<Unit>();
                    unit.holdingHandler = o.AddComponent<HoldingHandler>();
                    unit.data = o.AddComponent<DataHandler>();
                    unit.data.mainRig = Child(o, "Torso").AddComponent<Rigidbody>();
                    unit.data.weaponHandler = o.AddComponent<WeaponHandler>();
                    unit.data.weaponHandler.fistRefernce = Child(o, "Fist");
                    unit.api = o.AddComponent<UnitAPI>();
                    var eyes = new GameObject("Eyes");
                    painted(Child(eyes, "Eye"));
                    painted(Child(eyes, "Eye"));
                    Child(o, "Head").AddComponent<EyeSpawner>().eyeObject = eyes;
                    painted(Child(o, "Body"));
                }),
                Row("E_ExplosionSamuraiGiant", explosion),
                Row("E_ExplosionBombCannon", explosion),
                Row("E_RedJade_Tornado_Gameplay_VB", o => { explosion(o); painted(o); }),
                Row("E_ExplosionTreeGiant", explosion),
            };
            foreach (var row in table) row.Item2(new GameObject(row.Item1));

            var faction = new Faction { name = "Stand-in faction" };
            faction.Entity.Name = faction.name;
            var soldier = new UnitBlueprint { name = "Stand-in soldier", UnitBase = Find("Humanoid"), RightWeapon = Find("Sword_Curved") };
            soldier.Entity.Name = soldier.name;
            faction.Units.Add(soldier);
            LandfallUnitDatabase.GetDatabase().Factions.Add(faction);
            LandfallUnitDatabase.GetDatabase().Units.Add(soldier);
        }

        static Tuple<string, Action<GameObject>> Row(string name, Action<GameObject> parts) => Tuple.Create(name, parts);

        static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        static GameObject Find(string name) => Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), o => o.name == name);
    }
}
