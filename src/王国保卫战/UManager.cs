/*
 * Defines a custom faction with three units. It shapes them by registering altered game assets in
 * MyPool under string keys, then editing whatever objects are passed to the Set* methods. Init
 * creates the faction and units and pulls moves, projectiles, clothes, effects, weapons, bodies
 * and explosions out of SLMALoader.SDic. It also cross-links many of them, such as bow to arrow
 * and explosion to unit effect. SetBlueprint, SetWeapon, SetProjectile, SetCombatMove and
 * SetClothes each compare their incoming object with pooled ones fetched by key and change only a
 * match. GetStreamSprite turns embedded image resources into the unit icons.
 */
using Landfall.Modding;
using System;
using System.Collections.Generic;
using UnityEngine;
using Landfall.TABS;
using SLMA.UPool;
using Landfall.TABS.AI.Components;
using Landfall.TABS.AI.Components.Condition;
using System.Reflection;
using System.IO;
using Landfall.TABS.AI.Components.Modifiers;

namespace 王国保卫战
{
    /// <summary>
    /// Builds and tunes the faction's three units from copies of existing game assets. Init must
    /// run before the Set* callbacks, because they look up pooled copies by the same string keys
    /// that Init registers. A key that is misspelled or missing on either side breaks the match,
    /// and the matching branch is silently skipped.
    /// </summary>
    public static class UManager
    {
        public static string 可修改作者 = "Elbelio";
        public static string 可修改模组名字 = "王国保卫战";
        /// <summary>
        /// The doubled backslash in the literal yields a single backslash, so the stored value is a
        /// relative path with a Windows-style separator.
        /// </summary>
        public static string Path = "SLMApackage\\image";
        public static bool 是否弹窗 = false;
		public static GameObject MasterObject
		{
			get;
			private set;
		}
        /// <summary>
        /// Runs as one long sequence in which later steps read objects registered by earlier ones,
        /// so steps cannot be freely reordered. Every GetObject call inside Init needs its key
        /// added somewhere above it. Each object edited after registration is the one AddObject
        /// returned. The db parameter is not read here. All sources come from SLMALoader.SDic, so
        /// each category and asset key used must exist there.
        /// </summary>
        public static void Init(LandfallUnitDatabase db)
        {
            注释 = "盗mod后果自负";
            // Creates the faction with a built-in sprite as its icon. Its colour is set to
            // mid-grey and its index to 0.
            Faction faction = SLMATool.CreateFaction("王国保卫战", null, (Sprite)SLMALoader.SDic["sprites"]["Simulation_KingOfTheHill"], 5);
            faction.m_FactionColor = new Color(0.55f, 0.55f, 0.55f);
            faction.index = 0;
            // Each unit is created by name, and SetBlueprint later recognises these units only by
            // these exact strings. The icon comes from an embedded resource whose name is passed
            // verbatim to GetStreamSprite, so a renamed or missing resource fails here, during
            // Init.
            SLMATool.CreateUnit("艾莉丹", null, faction, GetStreamSprite("]XL1TB(B6QUYK`N88TKMJ}G.png"));
            SLMATool.CreateUnit("埃里汎", null, faction, GetStreamSprite("HUP~(I1M(W6$]QUI)46ARXW.png"));
            SLMATool.CreateUnit("雷格森", null, faction, GetStreamSprite("KYZ3U3FI}[ZRE6@RQG81OCN.png"));
            // Kept in a variable because its SpawnObject children are retargeted to the custom
            // arrow further down in Init.
            GameObject ArrowVolley = MyPool.AddObject("飞箭", (GameObject)SLMALoader.SDic["moves"]["Move_Arrow_Volley"], true, HideFlags.DontSave, null, 1232113120, true);
            // Registered from the same volley move as 飞箭, but it is left out of the arrow rewiring
            // further down. SetCombatMove gives it its own projectile, count and spread instead.
            MyPool.AddObject("专注射击", (GameObject)SLMALoader.SDic["moves"]["Move_Arrow_Volley"], true, HideFlags.DontSave, null, 1113121220, true);
            // 特殊斩击 keeps the stock slash behaviour apart from the scaled dodge force and green
            // tint applied in SetCombatMove.
            MyPool.AddObject("特殊斩击", (GameObject)SLMALoader.SDic["moves"]["Move_Shogun_Slash"], true, HideFlags.DontSave, null, 1583121220, true);
            // 反击 and 反击1 come from different stock moves but get the same Chance edit in
            // SetCombatMove. Only their dodge force differs: 0.35 is set for this one and 0.55 for
            // 反击1.
            MyPool.AddObject("反击", (GameObject)SLMALoader.SDic["moves"]["Jester_Dodge"], true, HideFlags.DontSave, null, 123131310, true);
            // No SetCombatMove branch matches 岩石之舞, so this entry keeps its stock settings when it
            // is spawned on 埃里汎.
            MyPool.AddObject("岩石之舞", (GameObject)SLMALoader.SDic["moves"]["SwordCasting"], true, HideFlags.DontSave, null, 123131310, true);
            // 元素风暴 is a tornado move whose SpawnObject SetCombatMove redirects to the 风暴 explosion
            // built further down in Init.
            MyPool.AddObject("元素风暴", (GameObject)SLMALoader.SDic["moves"]["Move_RedJade_Tornado"], true, HideFlags.DontSave, null, 123131310, true);
            MyPool.AddObject("反击1", (GameObject)SLMALoader.SDic["moves"]["SpinToWin_Red Jade"], true, HideFlags.DontSave, null, 123131310, true);
            // Three keys share one arena move as their source. SetCombatMove reconfigures 火焰缄印 and
            // 避雷针 to throw fireballs and lightning. 寒冰坚牢 has no branch there and keeps the stock
            // arena behaviour.
            MyPool.AddObject("火焰缄印", (GameObject)SLMALoader.SDic["moves"]["Move_Jarl_IceArena"], true, HideFlags.DontSave, null, 123131310, true);
            MyPool.AddObject("避雷针", (GameObject)SLMALoader.SDic["moves"]["Move_Jarl_IceArena"], true, HideFlags.DontSave, null, 123131310, true);
            MyPool.AddObject("寒冰坚牢", (GameObject)SLMALoader.SDic["moves"]["Move_Jarl_IceArena"], true, HideFlags.DontSave, null, 123131310, true);
            // 雷格森愤怒 is only recoloured purple in SetCombatMove. Its enrage behaviour is left as
            // the source move defines it.
            MyPool.AddObject("雷格森愤怒", (GameObject)SLMALoader.SDic["moves"]["Move_Jarl_Enrage"], true, HideFlags.DontSave, null, 123131310, true);
            // Projectile sources for the spell moves. SetProjectile attaches impact explosions to
            // 火焰发射物 and 雷电发射物 by comparing against these exact keys, so renaming one here means
            // renaming it there as well.
            MyPool.AddObject("火焰发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_FireBall"], true, HideFlags.DontSave, null, 123131310, true);
            MyPool.AddObject("雷电发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_Zeus-"], true, HideFlags.DontSave, null, 123131310, true);
            MyPool.AddObject("冰锥发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_Icicle-"], true, HideFlags.DontSave, null, 123131310, true);
            MyPool.AddObject("炮弹发射物", (GameObject)SLMALoader.SDic["projectiles"]["p_HandCannon-"], true, HideFlags.DontSave, null, 123131310, true);
            // 异能连斩 shares its source move with 元素风暴 but gets its own key. SetCombatMove points its
            // spawner at 雷格森重击 rather than at 风暴.
            MyPool.AddObject("异能连斩", (GameObject)SLMALoader.SDic["moves"]["Move_RedJade_Tornado"], true, HideFlags.DontSave, null, 1451410086, true);
            // Clothing sources. The pieces a unit wears are listed in its m_props in SetBlueprint
            // and recoloured in a matching SetClothes branch, so a new worn piece needs an entry
            // in all three places.
            MyPool.AddObject("艾莉丹披风", (GameObject)SLMALoader.SDic["clothes"]["Medieval_KnightCape001"]);
            MyPool.AddObject("艾莉丹衬衫", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Shirt002"]);
            MyPool.AddObject("艾莉丹手套", (GameObject)SLMALoader.SDic["clothes"]["Western_gloves001"]);
            MyPool.AddObject("艾莉丹盔甲", (GameObject)SLMALoader.SDic["clothes"]["Medieval_ChestArmor001"]);
            MyPool.AddObject("艾莉丹头发", (GameObject)SLMALoader.SDic["clothes"]["western_hair003"]);
            MyPool.AddObject("艾莉丹头发1", (GameObject)SLMALoader.SDic["clothes"]["Pirate_Hair004"]);
            MyPool.AddObject("艾莉丹眼睛1", (GameObject)SLMALoader.SDic["clothes"]["SpawnEyes_DarkPeasant"]);
            MyPool.AddObject("艾莉丹裤子", (GameObject)SLMALoader.SDic["clothes"]["Shorts001"]);
            MyPool.AddObject("艾莉丹裤子1", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Pants002"]);
            // Good_TimeNinjaShoes001 is the source for both 艾莉丹鞋子 here and 埃里汎鞋子 below. SetClothes
            // gives the two keys different colours, olive and dark blue.
            MyPool.AddObject("艾莉丹鞋子", (GameObject)SLMALoader.SDic["clothes"]["Good_TimeNinjaShoes001"]);
            MyPool.AddObject("艾莉丹鞋子1", (GameObject)SLMALoader.SDic["clothes"]["executioner_Boots001"]);
            MyPool.AddObject("埃里汎头发", (GameObject)SLMALoader.SDic["clothes"]["legacy_superboxer_hair001"]);
            MyPool.AddObject("埃里汎衣服", (GameObject)SLMALoader.SDic["clothes"]["Asia_Vest001"]);
            MyPool.AddObject("埃里汎衬衫", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt005"]);
            MyPool.AddObject("埃里汎衬衫1", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt003"]);
            MyPool.AddObject("埃里汎腰带", (GameObject)SLMALoader.SDic["clothes"]["Ancient_Belt001"]);
            MyPool.AddObject("埃里汎裤子", (GameObject)SLMALoader.SDic["clothes"]["Asia_Pants005"]);
            MyPool.AddObject("埃里汎腰带1", (GameObject)SLMALoader.SDic["clothes"]["Ancient_Belt004"]);
            MyPool.AddObject("埃里汎头发1", (GameObject)SLMALoader.SDic["clothes"]["evil_firebat_hair001"]);
            MyPool.AddObject("埃里汎鞋子", (GameObject)SLMALoader.SDic["clothes"]["Good_TimeNinjaShoes001"]);
            // 雷格森 wears only four pieces from this list. Most of its look comes from the purple
            // body and eyes set up under 暮光精灵模型.
            MyPool.AddObject("雷格森头发", (GameObject)SLMALoader.SDic["clothes"]["davinci_hair001"]);
            MyPool.AddObject("雷格森鞋子", (GameObject)SLMALoader.SDic["clothes"]["VigilanteBoots001"]);
            MyPool.AddObject("雷格森裤子", (GameObject)SLMALoader.SDic["clothes"]["legacy_barrelroller_pants001"]);
            MyPool.AddObject("雷格森手套", (GameObject)SLMALoader.SDic["clothes"]["wilnyl_Gloves001"]);
            // Sound is turned off on the pooled effect copy only. The game's own effect keeps its
            // audio.
            MyPool.AddObject("火元素", (GameObject)SLMALoader.SDic["effects"]["6__E_FireArrowEffect"]).GetComponent<PlaySoundEffect>().enabled = false;
            // 雷元素 and 火元素 are read again further down, where their UnitEffectBase is attached to
            // explosions. Both keys must therefore stay registered above those lines.
            MyPool.AddObject("雷元素", (GameObject)SLMALoader.SDic["effects"]["E_Leg_WizardThrow_Effect"]).GetComponent<PlaySoundEffect>().enabled = false;
            MyPool.AddObject("冰元素", (GameObject)SLMALoader.SDic["effects"]["E_IceArenaEffect"]).GetComponent<PlaySoundEffect>().enabled = false;
            MyPool.AddObject("紫色", (GameObject)SLMALoader.SDic["effects"]["E_CrowColor"]);
            // The bow is edited in three places, all of which find it through this key. Its
            // projectile is replaced later in Init, its firing values are set in SetWeapon, and
            // 换武器1 hands it to a HuskarlSwap component.
            MyPool.AddObject("艾莉丹弓箭", (GameObject)SLMALoader.SDic["weapons"]["Bow"], true, HideFlags.DontSave, null, 12331230, true);
            // SetWeapon replaces the thrown object of 魔法手 with the purple 魔法发射物 projectile and
            // shortens its range to 13.
            MyPool.AddObject("魔法手", (GameObject)SLMALoader.SDic["weapons"]["Throw_Thunderbolt"], true, HideFlags.DontSave, null, 12331230, true);
            // 弯刀 is handed to the first swap move below, and that GetObject call depends on this
            // registration coming first.
            MyPool.AddObject("弯刀", (GameObject)SLMALoader.SDic["weapons"]["Sword_Curved"], true, HideFlags.DontSave, null, 213123110, true);
            MyPool.AddObject("弯刀1", (GameObject)SLMALoader.SDic["weapons"]["Sword_Curved"], true, HideFlags.DontSave, null, 1313113120, true);
            // 暮光精灵模型 becomes the purple-eyed, purple-bodied base that SetBlueprint assigns to 雷格森.
            GameObject Fairy

                = (MyPool.AddObject
                    ("暮光精灵模型", (GameObject)SLMALoader.SDic["bases"]["Humanoid"]));
            // Takes the base's eye prefab from its EyeSpawner and registers it as 雷格森眼睛. The next
            // steps recolour it and plug it back into the same spawner.
            GameObject EyesObject
                = MyPool.AddObject("雷格森眼睛", Fairy.GetComponentInChildren<EyeSpawner>().eyeObject);
            // Indexes [0] and [1] assume the eye prefab has at least two MeshRenderers. A prefab
            // with fewer would throw IndexOutOfRangeException here and stop the rest of Init.
            EyesObject.GetComponentsInChildren<MeshRenderer>()[0].material =
                (Material)SLMALoader.SDic["materials"]["NoiseAddativev_Purple"];
            EyesObject.GetComponentsInChildren<MeshRenderer>()[1].material =

                (Material)SLMALoader.SDic["materials"]["NoiseAddativev_Purple"];
            // Reassigns the base's eye prefab to the recoloured copy. Otherwise the unit would
            // still spawn the original eyes.
            Fairy.GetComponentInChildren<EyeSpawner>().eyeObject = EyesObject;
            foreach (Renderer item in Fairy.GetComponentsInChildren<Renderer>())
            {
                // Adds TeamColor to every renderer and gives both teams the same purple material.
                // As a result the body looks the same on either side.
                item.gameObject.AddComponent<TeamColor>().redMaterial =
                    (Material)SLMALoader.SDic["materials"]["M_Renaissance_Purple"];
                // GetComponent returns the first TeamColor on that object. That is the component
                // added on the line above when the renderer had none before.
                item.GetComponent<TeamColor>().blueMaterial =
                    (Material)SLMALoader.SDic["materials"]["M_Renaissance_Purple"];
            }
            // Reads ObjectToSpawn from the stock Bow in SDic, not from the pooled 艾莉丹弓箭, as the
            // arrow source. The pooled bow is then pointed at the resulting arrow further down.
            GameObject bowArrow = MyPool.AddObject("艾莉丹的箭",
                    
                    ((GameObject)SLMALoader.SDic["weapons"]["Bow"]).GetComponent<RangeWeapon>().ObjectToSpawn, true, HideFlags.DontSave, null, 14727520, true);
            foreach (TeamColor teamColor in bowArrow.GetComponentsInChildren<TeamColor>())
            {
                // Clones each team material before recolouring. Setting the colour on the shared
                // asset material would also tint every original arrow that uses it.
                teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                teamColor.redMaterial = new Material(teamColor.redMaterial);
                // The components are above 1. Unity's Color does not clamp them, so the tint is
                // brighter than plain green wherever the shader uses the full range.
                teamColor.blueMaterial.color = new Color(0, 3, 0);
                teamColor.redMaterial.color = new Color(0, 3, 0);
            }
            foreach (Renderer ren in bowArrow.GetComponentsInChildren<Renderer>())
            {
                // Renderer.materials returns per-renderer instances, so this recolours only this
                // arrow copy. The shared materials are not touched.
                foreach (Material mat in ren.materials)
                {
                    mat.color = new Color(0, 3, 0);
                }
            }
            // Points the pooled bow at the recoloured arrow copy, so normal shots use it. Without
            // this line the bow would keep firing the stock arrow.
            MyPool.GetObject("艾莉丹弓箭").GetComponent<RangeWeapon>().ObjectToSpawn = bowArrow;
            // The volley move stored at Init's start is rewired to the same arrow copy. This keeps
            // its arrows matching the bow's arrows.
            foreach (SpawnObject spawnObject in ArrowVolley.GetComponentsInChildren<SpawnObject>())
            {
                spawnObject.spawnerProjecile = bowArrow;
            }
            // Both swap moves start from the same jump move and gain a HuskarlSwap component. They
            // differ only in which pooled weapon goes into Sword_Curved and in the Chance
            // threshold.
            GameObject swordSwap = MyPool.AddObject("换武器", (GameObject)SLMALoader.SDic["moves"]["Halfling_Jump"], true, HideFlags.DontSave, null, 1451410086, true);
            swordSwap.AddComponent<HuskarlSwap>().Sword_Curved = MyPool.GetObject("弯刀");
            // Only Chance conditions are edited. Value and counter are both set to 3 so the
            // condition starts at the same threshold it resets to.
            foreach (EventCondition eventCondition in swordSwap.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
            {
                if (eventCondition.conditionType == EventCondition.ConditionType.Chance)
                {
                    eventCondition.value = 3f;
                    eventCondition.counter = 3f;
                }
            }
            // Second swap move, carrying the pooled bow instead of the curved sword. SetBlueprint
            // spawns both swap moves as children of 艾莉丹.
            GameObject bowSwap = MyPool.AddObject("换武器1" ,(GameObject)SLMALoader.SDic["moves"]["Halfling_Jump"], true, HideFlags.DontSave, null, 1451410086, true);
            bowSwap.AddComponent<HuskarlSwap>().Sword_Curved = MyPool.GetObject("艾莉丹弓箭");
            foreach (EventCondition eventCondition2 in bowSwap.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
            {
                if (eventCondition2.conditionType == EventCondition.ConditionType.Chance)
                {
                    // Same pattern as the first swap move, but with 7 in place of 3.
                    eventCondition2.value = 7f;
                    eventCondition2.counter = 7f;
                }
            }
            // Strips the Explosion component so the copy keeps only its visuals. Object.Destroy is
            // deferred until the end of the frame, so the component still exists for the rest of
            // this method.
            UnityEngine.Object.Destroy(
                MyPool.AddObject("重击", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionSamuraiGiant"]).GetComponentInChildren<Explosion>())
                ; 
            // 精灵模型 is the green-eyed base for 艾莉丹. Its eye setup follows the same steps as the
            // purple base above, using a neon green material.
            GameObject Fairy1 = MyPool.AddObject("精灵模型", (GameObject)SLMALoader.SDic["bases"]["Humanoid"]);
            GameObject eyes = MyPool.AddObject("艾莉丹眼睛", Fairy1.GetComponentInChildren<EyeSpawner>().eyeObject);
            eyes.GetComponentsInChildren<MeshRenderer>()[0].material =
                (Material)SLMALoader.SDic["materials"]["EmberBrighter_Neon_Green"];
            eyes.GetComponentsInChildren<MeshRenderer>()[1].material =
                (Material)SLMALoader.SDic["materials"]["EmberBrighter_Neon_Green"];
            Fairy1.GetComponentInChildren<EyeSpawner>().eyeObject = eyes;
            // 火焰爆炸 is what each fireball spawns on impact, as wired in SetProjectile. Its damage,
            // team filter and fire effect therefore reach every fireball thrown by 火焰缄印.
            GameObject FireExplosion = MyPool.AddObject("火焰爆炸",

                    (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionBombCannon"]);
            // Raises the blast damage to 80 and ignores teammates. The added fire effect is
            // applied to the units the blast hits.
            FireExplosion.GetComponent<Explosion>().damage = 80f;
            // ExplosionAddEffect takes the UnitEffectBase found under the pooled fire-element
            // object. That means "火元素" must already be registered above this line.
            FireExplosion.AddComponent<ExplosionAddEffect>().EffectPrefab =
                MyPool.GetObject("火元素").GetComponentInChildren<UnitEffectBase>();
            FireExplosion.GetComponent<Explosion>().ignoreTeamMates = true;
            // 森林箭 is a separate green arrow built from the plain bow projectile. It becomes the
            // projectile of 专注射击, and SetProjectile makes it spawn 树叶特效 on impact.
            GameObject arrow = MyPool.AddObject("森林箭", (GameObject)SLMALoader.SDic["projectiles"]["P_Bow"], true, HideFlags.DontSave, null, 213123110, true);
            // Uses the same material cloning and over-bright green (0, 3, 0) as the bow arrow
            // above, so both arrow types look alike in either team.
            foreach (TeamColor teamColor in arrow.GetComponentsInChildren<TeamColor>())
            {
                teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                teamColor.redMaterial = new Material(teamColor.redMaterial);
                teamColor.blueMaterial.color = new Color(0, 3, 0);
                teamColor.redMaterial.color = new Color(0, 3, 0);
            }
            foreach (Renderer ren in arrow.GetComponentsInChildren<Renderer>())
            {
                foreach (Material mat in ren.materials)
                {
                    mat.color = new Color(0, 3, 0);
                }
            }
            // 魔法发射物 is the projectile 魔法手 throws once SetWeapon has run. It gets the same
            // clone-then-tint treatment in a magenta of (9, 0, 9).
            GameObject HealProjectile = MyPool.AddObject
        ("魔法发射物", (GameObject)SLMALoader.SDic["projectiles"]["E_PriestHeal-"], true, HideFlags.DontSave, null, 123131310, true);
            foreach (TeamColor teamColor in HealProjectile.GetComponentsInChildren<TeamColor>())
            {
                teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                teamColor.redMaterial = new Material(teamColor.redMaterial);
                teamColor.blueMaterial.color = new Color(9, 0, 9);
                teamColor.redMaterial.color = new Color(9, 0, 9);
            }
            foreach (Renderer ren in HealProjectile.GetComponentsInChildren<Renderer>())
            {
                foreach (Material mat in ren.materials)
                {
                    mat.color = new Color(9, 0, 9);
                }
            }
            // 风暴 is the explosion that the 元素风暴 move spawns after SetCombatMove has run.
            GameObject StormExplosion = MyPool.AddObject
        ("风暴", (GameObject)SLMALoader.SDic["explosions"]["E_RedJade_Tornado_Gameplay_VB"]);
            // Tornado blast: 100 damage in a radius of 5. Two ExplosionAddEffect components are
            // added, one carrying thunder and one carrying fire.
            StormExplosion.GetComponentInChildren<Explosion>().damage = 100;
            StormExplosion.GetComponentInChildren<Explosion>().radius = 5f;
            StormExplosion.AddComponent<ExplosionAddEffect>().EffectPrefab =
                MyPool.GetObject("雷元素").GetComponentInChildren<UnitEffectBase>();
            StormExplosion.AddComponent<ExplosionAddEffect>().EffectPrefab =
                MyPool.GetObject("火元素").GetComponentInChildren<UnitEffectBase>();
            StormExplosion.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            // Only renderer materials are tinted on the tornado. Unlike the projectiles above, it
            // gets no TeamColor pass.
            foreach (Renderer ren in StormExplosion.GetComponentsInChildren<Renderer>())
            {
                foreach (Material mat in ren.materials)
                {
                    mat.color = new Color(9, 0, 9);
                }
            }
            // 雷电 is the impact blast for 雷电发射物. Like 火焰爆炸 and 吸血1, it is registered from the
            // bomb-cannon explosion under its own key.
            GameObject ThunderExplosion = MyPool.AddObject("雷电",
                 (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionBombCannon"]);
            ThunderExplosion.GetComponentInChildren<Explosion>().damage = 50f;
            ThunderExplosion.GetComponentInChildren<Explosion>().radius = 0.5f;
            // Multiplying localScale by 0 collapses the visuals to nothing. The damage of 50 and
            // the 0.5 radius are set separately above.
            ThunderExplosion.GetComponent<Explosion>().transform.localScale *= 0;
            ThunderExplosion.AddComponent<ExplosionAddEffect>().EffectPrefab =
                MyPool.GetObject("雷元素").GetComponentInChildren<UnitEffectBase>();
            ThunderExplosion.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            // 树叶特效 is spawned by each 森林箭 on impact. With radius 0.5 and ignoreTeamMates set, it
            // reaches only units close to the hit point that are not on the firer's team.
            GameObject Forestry_Leaf = MyPool.AddObject("树叶特效", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionTreeGiant"]);
            Forestry_Leaf.GetComponentInChildren<Explosion>().damage = 50f;
            Forestry_Leaf.GetComponentInChildren<Explosion>().radius = 0.5f;
            Forestry_Leaf.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            // 魔法师模型 becomes the base that SetBlueprint assigns to 埃里汎.
            GameObject Wizard =
                (MyPool.AddObject
                    ("魔法师模型", (GameObject)SLMALoader.SDic["bases"]["Humanoid"]));
            // The source here is read from Fairy1's EyeSpawner, not Wizard's. The assignment above
            // has already set Fairy1's spawner to the 艾莉丹眼睛 object. The two mesh materials of the
            // result are then replaced with blue.
            GameObject EyesObject2 = MyPool.AddObject("埃里汎眼睛", Fairy1.GetComponentInChildren<EyeSpawner>().eyeObject);
            EyesObject2.GetComponentsInChildren<MeshRenderer>()[0].material =
                (Material)SLMALoader.SDic["materials"]["NoiseAddativev_Blue"];
            EyesObject2.GetComponentsInChildren<MeshRenderer>()[1].material =

                (Material)SLMALoader.SDic["materials"]["NoiseAddativev_Blue"];
            // Wizard's spawner is pointed at the blue eye object, so 埃里汎 spawns blue eyes.
            Wizard.GetComponentInChildren<EyeSpawner>().eyeObject = EyesObject2;
            // 吸血 is the effect carried by the 吸血1 blast at the end of Init, so it must be
            // registered before that blast reads it.
            GameObject 吸血效果 = MyPool.AddObject("吸血", (GameObject)SLMALoader.SDic["effects"]["1_E_Heal"]);
            // Heal effect copy retuned with a damage multiplier of 50 and an effect time of 0.1.
            吸血效果.GetComponent<DamageOverTimeEffect>().damageMultiplier=50;
            吸血效果.GetComponent<DamageOverTimeEffect>().effectTime = 0.1f;
            // 紫焰刀 is the weapon for both hands of 雷格森. SetWeapon later shortens its cooldown and
            // adds the spawner for the heal blast.
            GameObject 紫焰刀 
                = MyPool.AddObject("紫焰刀", (GameObject)SLMALoader.SDic["weapons"]["Assassin_Dagger"], true, HideFlags.DontSave, null, 122311132, true);
            紫焰刀.AddComponent<Addfire>();
            MyPool.GetObject("紫焰刀");
            // Pools only the first child of the fire effect, not the whole effect object.
            MyPool.AddObject("fire", ((GameObject)SLMALoader.SDic["effects"]["E_FireEffect"]).transform.GetChild(0).gameObject);
            // 雷格森斩击 starts from the same fire-arrow effect as 火元素, with its sound also off. It is
            // tinted purple (1.3, 0, 1.3) and then attached to 雷格森重击.
            GameObject 雷格森劈砍特效 = MyPool.AddObject("雷格森斩击", (GameObject)SLMALoader.SDic["effects"]["6__E_FireArrowEffect"]);
            雷格森劈砍特效.GetComponent<PlaySoundEffect>().enabled = false;
            foreach (Renderer ren in 雷格森劈砍特效.GetComponentsInChildren<Renderer>())
            {
                foreach (Material mat in ren.materials)
                {
                    mat.color = new Color(1.3f, 0, 1.3f);
                }
            }
            // 雷格森重击 is what the 异能连斩 spawner produces: 100 damage in radius 3, carrying the purple
            // slash effect registered just above.
            GameObject 雷格森混合特效 = MyPool.AddObject("雷格森重击",(GameObject)SLMALoader.SDic["explosions"]["E_ExplosionSamuraiGiant"]);
            雷格森混合特效.GetComponentInChildren<Explosion>().damage = 100;
            雷格森混合特效.GetComponentInChildren<Explosion>().radius = 3f;
            雷格森混合特效.AddComponent<ExplosionAddEffect>().EffectPrefab
                = MyPool.GetObject("雷格森斩击").GetComponentInChildren<UnitEffectBase>();
            雷格森混合特效.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            foreach (Renderer ren in 雷格森混合特效.GetComponentsInChildren<Renderer>())
            {
                foreach (Material mat in ren.materials)
                {
                    mat.color = new Color(1.3f, 0, 1.3f);
                }
            }
            // Small invisible blast (5 damage, radius 0.1, scale 0) that carries the heal effect
            // above. It is spawned by the dagger hits set up in SetWeapon.
            GameObject 吸血持续特效 = MyPool.AddObject("吸血1",  (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionBombCannon"]);
            吸血持续特效.GetComponent<Explosion>().damage = 5;
            吸血持续特效.GetComponentInChildren<Explosion>().radius = 0.1f;
            吸血持续特效.GetComponent<Explosion>().transform.localScale *= 0;
            吸血持续特效.AddComponent<ExplosionAddEffect>().EffectPrefab =
                MyPool.GetObject("吸血").GetComponentInChildren<UnitEffectBase>();
            吸血持续特效.GetComponent<Explosion>().ignoreTeamMates = true;
        }
        public static string 注释;
		/// <summary>
		/// Branches on the entity name, so each string here must match a name passed to
		/// SLMATool.CreateUnit in Init exactly. A unit whose name matches none of the three is left
		/// unchanged.
		/// </summary>
		public static void SetBlueprint(UnitBlueprint unit, LandfallUnitDatabase db)
		{
            // Each branch replaces the blueprint's props and spawned-move arrays outright instead
            // of appending, so any stock entries on those blueprints are dropped. The three name
            // tests are independent ifs with distinct strings.
            if (unit.Entity.Name == "艾莉丹") 
            {
                SLMATool.UnitCost(unit, 5000);
                // Health is set absolutely. 艾莉丹 and 埃里汎 share 1150 health and a mass multiplier of
                // 15, while 雷格森 has 2500 health.
                unit.health = 1150;
                unit.massMultiplier = 15f;
                unit.sizeMultiplier = 1.25f;
                // Multiplies rather than assigns, so the result scales whatever default the
                // blueprint already holds. For example, a default of 1 becomes 5.
                unit.damageMultiplier *= 5;
                // Replaces the movement list with a single ranged-distance component, so the unit
                // keeps its range instead of closing in.
                unit.MovementComponents = new List<IMovementComponent>() { new KeepRangedDistance() };
                unit.holdinigWithTwoHands = true;
                // UnitBase and RightWeapon are the pooled objects themselves. This unit therefore
                // uses the eye and arrow edits made in Init and the firing values SetWeapon sets
                // on the same bow.
                unit.UnitBase = MyPool.GetObject("精灵模型");
                unit.RightWeapon = MyPool.GetObject("艾莉丹弓箭");
                // Props come from the pool, so their colours are whatever SetClothes applied to
                // these same instances.
                unit.m_props = new GameObject[] 
                { MyPool.GetObject("艾莉丹披风"), 
                  MyPool.GetObject("艾莉丹衬衫"),
                  MyPool.GetObject("艾莉丹手套"),
                  MyPool.GetObject("艾莉丹盔甲"),
                  MyPool.GetObject("艾莉丹头发"),
                   MyPool.GetObject("艾莉丹头发1"),
                MyPool.GetObject("艾莉丹眼睛"),
                MyPool.GetObject("艾莉丹裤子"),
                MyPool.GetObject("艾莉丹裤子1"),
                MyPool.GetObject("艾莉丹鞋子"),
                 MyPool.GetObject("艾莉丹鞋子1")};
                // These moves are spawned as children of the unit. Each entry must be registered
                // in Init, or GetObject has nothing to return under that key.
                unit.objectsToSpawnAsChildren = new GameObject[] 
                { 
                MyPool.GetObject("飞箭"),
                MyPool.GetObject("换武器"),
                MyPool.GetObject("换武器1"),
                MyPool.GetObject("专注射击"), 
                MyPool.GetObject("特殊斩击"),
                MyPool.GetObject("反击") };
            }
            if (unit.Entity.Name == "埃里汎")
            {
                // With a cost of 4000, 埃里汎 is the cheapest of the three. 艾莉丹 costs 5000 and 雷格森
                // 5530.
                SLMATool.UnitCost(unit, 4000);
                unit.health = 1150;
                unit.massMultiplier = 15f;
                unit.sizeMultiplier = 1.25f;
                unit.damageMultiplier *= -8;
                unit.holdinigWithTwoHands = true;
                // 魔法师模型 carries the blue eyes set up in Init.
                unit.UnitBase = MyPool.GetObject("魔法师模型");
                // SetWeapon matches 魔法手 again and sets its cooldown, counter, range and
                // projectile.
                unit.RightWeapon = MyPool.GetObject("魔法手");
                // Nine props, each of which has its own colour branch in SetClothes.
                unit.m_props = new GameObject[] { MyPool.GetObject("埃里汎头发"), 
                    MyPool.GetObject("埃里汎头发1"), 
                    MyPool.GetObject("埃里汎衬衫"),
                    MyPool.GetObject("埃里汎裤子"),
                    MyPool.GetObject("埃里汎衬衫1"), 
                    MyPool.GetObject("埃里汎腰带"), 
                    MyPool.GetObject("埃里汎腰带1"), 
                    MyPool.GetObject("埃里汎鞋子"),
                    MyPool.GetObject("埃里汎衣服"),
                };
                // 火焰缄印 and 避雷针 are reconfigured in SetCombatMove, and 元素风暴 is pointed at 风暴. 寒冰坚牢
                // and 岩石之舞 keep their stock settings.
                unit.objectsToSpawnAsChildren = new GameObject[] 
                { 
                    MyPool.GetObject("火焰缄印"), 
                    MyPool.GetObject("避雷针"), 
                    MyPool.GetObject("寒冰坚牢"),
                    MyPool.GetObject("岩石之舞"),
                    MyPool.GetObject("元素风暴") };

            }
            if (unit.Entity.Name == "雷格森")
            {
                // Cost, health and multipliers are set per unit. The size multiplier of 1.23 here
                // differs slightly from the 1.25 used for the other two units.
                SLMATool.UnitCost(unit, 5530);
                unit.health = 2500;
                unit.massMultiplier = 15f;
                unit.sizeMultiplier = 1.23f;
                // Multiplies as the 艾莉丹 branch does. A default of 1 becomes 3 here.
                unit.damageMultiplier *= 3;
                unit.holdinigWithTwoHands = true;
                // 暮光精灵模型 brings the purple team materials and purple eyes prepared in Init.
                unit.UnitBase = MyPool.GetObject("暮光精灵模型");
                unit.RightWeapon = MyPool.GetObject("紫焰刀");
                // Both hands use the same pooled dagger, so anything done to it in SetWeapon
                // applies to both.
                unit.LeftWeapon = MyPool.GetObject("紫焰刀");
                // All four props are recoloured in SetClothes. Three of them share the olive value
                // used on 艾莉丹's gloves and shoes, and the hair is white.
                unit.m_props = new GameObject[] { MyPool.GetObject("雷格森头发"),
                  MyPool.GetObject("雷格森鞋子"),
                  MyPool.GetObject("雷格森手套"),
                  MyPool.GetObject("雷格森裤子") };
                // 异能连斩 is aimed at 雷格森重击 by SetCombatMove. 雷格森愤怒 only gets a purple tint there.
                unit.objectsToSpawnAsChildren = new GameObject[] 
                { MyPool.GetObject("异能连斩"),MyPool.GetObject("雷格森愤怒") };//生成自身为子对象
            }
        }
        public static void SetEffects(GameObject effect) => 注释 = "操你妈傻逼东西敢盗码死妈烂爹";
		public static void SetExplosion(GameObject explosion)
		{
		}
		
		public static void SetUnits(Unit unit, LandfallUnitDatabase db) => 注释 = "盗mod后果自负";
		
		/// <summary>
		/// The melee and range arguments are used without a null check in each branch. Each branch
		/// relies on being passed the component that fits the weapon: range for the bow and 魔法手,
		/// melee for 紫焰刀.
		/// </summary>
		public static void SetWeapon(GameObject weapon, MeleeWeapon melee, RangeWeapon range, LandfallUnitDatabase db)
		{
			注释 = "盗mod后果自负";
            // Compares against the pooled instance by reference, so only the bow copy registered
            // in Init is tuned, never the game's original Bow. The other weapon types behave the
            // same way.
            if (weapon == MyPool.GetObject("艾莉丹弓箭"))
            {
                // Counter equals cooldown, so the first shot follows the same 0.4 delay as later
                // shots. Each shot fires 3 arrows over a spread of 20.
                range.internalCooldown = 0.4f;
                range.internalCounter = 0.4f;
                range.numberOfObjects = 3;
                range.maxRange = 20f;
                range.spread = 20f;
            }
            if (weapon == MyPool.GetObject("魔法手"))
            {
                // The counter starts at 0.5, below the 0.6 cooldown.
                range.internalCounter = 0.5f;
                range.internalCooldown = 0.6f;
                // maxRange is set absolutely to 13, shorter than the bow's 20.
                range.maxRange = 13;
                // Swaps the thrown object for the purple heal-projectile copy created in Init.
                range.ObjectToSpawn= MyPool.GetObject("魔法发射物");
            }
            // Because both hands hold the same pooled dagger, this branch edits that one object.
            // Each call with it adds another MeleeWeaponSpawn component.
            if (weapon == MyPool.GetObject("紫焰刀"))
            {
                // Only the cooldown is set here. The counter keeps its stock value, unlike the bow
                // branch, which sets both.
                melee.internalCooldown = 0.3f;
                // Each dagger hit spawns the invisible heal blast "吸血1".
                weapon.AddComponent<MeleeWeaponSpawn>().objectToSpawn = MyPool.GetObject("吸血1");
            }
        }
		
		/// <summary>
		/// Each branch replaces projhit.objectsToSpawn with a one-element array. This drops
		/// whatever the stock projectile spawned on hit and leaves only the pooled explosion.
		/// </summary>
		public static void SetProjectile(GameObject proj, ProjectileHit projhit, LandfallUnitDatabase db)
		{
            注释 = "操你妈傻逼东西敢盗码死妈烂爹";
            // Leaf explosion on impact: 50 damage, radius 0.5, ignores teammates.
            if (proj == MyPool.GetObject("森林箭")) 
                projhit.objectsToSpawn = new ObjectToSpawn[]
                {
                     new ObjectToSpawn()
                     {
                         objectToSpawn=MyPool.GetObject("树叶特效")
                     }
            };
            // The fireball and lightning branches also add 追踪 to the projectile itself. Each call
            // with the same object adds one more component.
            if (proj == MyPool.GetObject("火焰发射物")) 
            {
                projhit.objectsToSpawn = new ObjectToSpawn[]
                {
                    new ObjectToSpawn()
                    {
                        objectToSpawn=MyPool.GetObject("火焰爆炸")
                    }
                };
                // Adds the 追踪 component to the fireball copy alongside its impact explosion.
                proj.AddComponent<追踪>();
            }
            // 雷电发射物 spawns the 雷电 blast, whose visuals Init scaled to zero, so the hit shows
            // little beyond the thunder effect it carries.
            if (proj == MyPool.GetObject("雷电发射物")) { 
                projhit.objectsToSpawn = new ObjectToSpawn[]
                {
                    new ObjectToSpawn()
                    {
                        objectToSpawn=MyPool.GetObject("雷电")
                    }
                };
                proj.AddComponent<追踪>();
            } 
        }
		
		/// <summary>
		/// Looks every component up on move with GetComponentInChildren instead of using the dodge,
		/// block, spawn and other arguments. Each branch therefore needs the named component
		/// somewhere under the move. If it is missing, the lookup yields null and the next member
		/// access throws.
		/// </summary>
		public static void SetCombatMove(GameObject move, DodgeMove dodge, BlockMove block, SpawnObject spawn, Cost cost, Wings wings, ReaperWings reaper, LandfallUnitDatabase db)
		{
            注释 = "盗mod后果自负";
            // Each key is fetched again for every comparison, and a move that matches no key
            // passes through untouched.
            if (move == MyPool.GetObject("专注射击"))
            {
                // Focused shot fires 10 forest arrows over a spread of 140.
                move.GetComponentInChildren<SpawnObject>().objectToSpawn = MyPool.GetObject("森林箭");
                // Each of these lines runs GetComponentInChildren again, so all three edit the
                // same first SpawnObject found under the move.
                move.GetComponentInChildren<SpawnObject>().numberToSpawn = 10;
                move.GetComponentInChildren<SpawnObject>().spread = 140;
            }
            // Init already pointed every SpawnObject of 飞箭 at the green arrow. Here only the first
            // SpawnObject found gets a count of 10.
            if (move == MyPool.GetObject("飞箭"))
            {
                move.GetComponentInChildren<SpawnObject>().numberToSpawn = 10;
                foreach (EventCondition eventCondition in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
                {
                    if (eventCondition.conditionType == EventCondition.ConditionType.Chance)
                    {
                        eventCondition.value = 3f;
                        eventCondition.counter = 3f;
                    }
                }
            }
            if (move == MyPool.GetObject("反击"))
            {
                // forceMultiplier is assigned here, 0.35 for this move and 0.55 for 反击1, while
                // 特殊斩击 scales its value instead.
                move.GetComponentInChildren<DodgeMove>().forceMultiplier = 0.35f;
                foreach (EventCondition eventCondition in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
                {
                    if (eventCondition.conditionType == EventCondition.ConditionType.Chance)
                    {
                        eventCondition.value = 3f;
                        eventCondition.counter = 3f;
                    }
                }
            }
            if (move == MyPool.GetObject("反击1"))
            {
                move.GetComponentInChildren<DodgeMove>().forceMultiplier = 0.55f;
                foreach (EventCondition eventCondition in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
                {
                    if (eventCondition.conditionType == EventCondition.ConditionType.Chance)
                    {
                        eventCondition.value = 3f;
                        eventCondition.counter = 3f;
                    }
                }
            }
            if (move == MyPool.GetObject("特殊斩击"))
            {
                // Scales the existing dodge force instead of setting it. A stock value of 1 would
                // become 0.15.
                move.GetComponentInChildren<DodgeMove>().forceMultiplier *= 0.15f;
                foreach (Renderer ren in move.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        // Green is pushed to 1.7, a softer over-range value than the 3 used on the
                        // arrows.
                        mat.color = new Color(0, 1.7f, 0);
                    }
                }
            }
            // The SpawnObject of 火焰缄印 now throws 火焰发射物. SetProjectile gives that projectile 追踪 and
            // the 火焰爆炸 impact.
            if (move == MyPool.GetObject("火焰缄印"))
            {
                move.GetComponentInChildren<SpawnObject>().objectToSpawn = MyPool.GetObject("火焰发射物");
                // Six fireballs per cast, each carrying the fire explosion configured in
                // SetProjectile.
                move.GetComponentInChildren<SpawnObject>().numberToSpawn = 6;
                // Multiplies the stock range by 20. The storm and lightning moves instead set an
                // absolute value of 35.
                move.GetComponentInChildren<DodgeMove>().maxRange *= 20;
                foreach (Renderer ren in move.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(10f,0,0);
                    }
                }
            }
            // The tornado move now spawns 风暴, the 100-damage purple blast built in Init. Its
            // DodgeMove maxRange is set to 35.
            if (move == MyPool.GetObject("元素风暴"))
            {
                move.GetComponentInChildren<SpawnObject>().objectToSpawn = MyPool.GetObject("风暴");
                move.GetComponentInChildren<DodgeMove>().maxRange = 35;
                foreach (Renderer ren in move.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(9, 0, 9);
                    }
                }
            }
            // 避雷针 throws three 雷电发射物 per cast, and each spawns the 雷电 blast on impact. Its parts
            // are tinted cyan (0, 3, 3).
            if (move == MyPool.GetObject("避雷针"))
            {
                move.GetComponentInChildren<SpawnObject>().objectToSpawn = MyPool.GetObject("雷电发射物");
                move.GetComponentInChildren<SpawnObject>().numberToSpawn = 3;
                move.GetComponentInChildren<DodgeMove>().maxRange = 35;
                foreach (Renderer ren in move.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0, 3, 3);
                    }
                }
            }
            // Only the look changes. No gameplay value of the enrage move is touched.
            if (move == MyPool.GetObject("雷格森愤怒"))
            {
                foreach (Renderer ren in move.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(9, 0, 9);
                    }
                }
            }
            // Only the spawner target changes. The move keeps every other setting of its tornado
            // source.
            if (move == MyPool.GetObject("异能连斩"))
            {
                move.GetComponentInChildren<SpawnObject>().objectToSpawn =
                    MyPool.GetObject("雷格森重击");
            }
        }
		
		/// <summary>
		/// Compares cloth against each pooled clothing key in turn. Pieces that match none of the
		/// keys fall through every test unchanged. The ci, render, mesh and skinnedMesh arguments
		/// are not read.
		/// </summary>
		public static void SetClothes(GameObject cloth, CharacterItem ci, Renderer render, MeshRenderer mesh, SkinnedMeshRenderer skinnedMesh, LandfallUnitDatabase db)
		{
			注释 = "盗mod后果自负";
            // Each clothing piece gets both team materials cloned and set to one colour, so its
            // colour does not change with the team. Renderer materials are then set as well, which
            // covers pieces that have no TeamColor.
            if (cloth == MyPool.GetObject("艾莉丹披风"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0f, 0.4f, 0f);
                    teamColor.blueMaterial.color = new Color(0f, 0.4f, 0f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0, 0.7f, 0);
                    }
                }
            }
            // 艾莉丹's shirt and first trousers share the grey 0.35, while the second trousers use a
            // lighter 0.45.
            if (cloth == MyPool.GetObject("艾莉丹衬衫"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.35f, 0.35f, 0.35f);
                    teamColor.blueMaterial.color = new Color(0.35f, 0.35f, 0.35f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.35f, 0.35f, 0.35f);
                    }
                }
            }
            // The colour (0.380392, 0.309804, 0) is repeated in six branches: these gloves, both
            // 艾莉丹 shoes and the three 雷格森 pieces other than hair. Changing that look means editing
            // each branch.
            if (cloth == MyPool.GetObject("艾莉丹手套"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.380392f, 0.309804f, 0);
                    teamColor.blueMaterial.color = new Color(0.380392f, 0.309804f, 0);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.380392f, 0.309804f, 0);
                    }
                }
            }
            // Both 艾莉丹 hair pieces and both 埃里汎 belts use the same tan (0.75, 0.5, 0.25).
            if (cloth == MyPool.GetObject("艾莉丹头发"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                    teamColor.blueMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.75f, 0.5f, 0.25f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("艾莉丹头发1"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                    teamColor.blueMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.75f, 0.5f, 0.25f);
                    }
                }
            }
            // The armour uses the same 0.55 grey as the faction colour set in Init.
            if (cloth == MyPool.GetObject("艾莉丹盔甲"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.55f, 0.55f, 0.55f);
                    teamColor.blueMaterial.color = new Color(0.55f, 0.55f, 0.55f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.55f, 0.55f, 0.55f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("艾莉丹鞋子"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.380392f, 0.309804f, 0);
                    teamColor.blueMaterial.color = new Color(0.380392f, 0.309804f, 0);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.380392f, 0.309804f, 0);
                    }
                }
            }
            if (cloth == MyPool.GetObject("艾莉丹鞋子1"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.380392f, 0.309804f, 0);
                    teamColor.blueMaterial.color = new Color(0.380392f, 0.309804f, 0);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.380392f, 0.309804f, 0);
                    }
                }
            }
            if (cloth == MyPool.GetObject("艾莉丹裤子"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.35f, 0.35f, 0.35f);
                    teamColor.blueMaterial.color = new Color(0.35f, 0.35f, 0.35f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.35f, 0.35f, 0.35f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("艾莉丹裤子1"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.45f, 0.45f, 0.45f);
                    teamColor.blueMaterial.color = new Color(0.45f, 0.45f, 0.45f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.45f, 0.45f, 0.45f);
                    }
                }
            }
            // 埃里汎's two hair pieces are pure red in both team and renderer materials. The 00f
            // literals in the next branch are simply 0.
            if (cloth == MyPool.GetObject("埃里汎头发"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(1.0f, 0f, 0f);
                    teamColor.blueMaterial.color = new Color(1.0f, 0f, 0f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(1f, 0, 0);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎头发1"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(1.0f, 0f, 0f);
                    teamColor.blueMaterial.color = new Color(1.0f, 00f, 00f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(1f, 0, 0);
                    }
                }
            }
            // The vest, shirts, trousers and shoes are blues of different strengths. Team and
            // renderer values match for the vest (0.7) and shoes (0.4), but differ for both shirts
            // (0.7 against 0.5) and the trousers (0.753 against 0.5).
            if (cloth == MyPool.GetObject("埃里汎衣服"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0f, 0, 0.7f);
                    teamColor.blueMaterial.color = new Color(0f, 00, 00.7f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0, 0, 0.7f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎衬衫"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0f, 0, 0.7f);
                    teamColor.blueMaterial.color = new Color(0f, 0, 0.7f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        // The shirt's renderer colour (0.5 blue) differs from its team-material
                        // colour (0.7 blue). Whichever one is applied last decides what is shown.
                        mat.color = new Color(0, 0, 0.5f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎裤子"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0f,0, 0.753f);
                    teamColor.blueMaterial.color = new Color(0f, 0, 0.753f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0, 0, 0.5f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎鞋子"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0, 0, 0.4f);
                    teamColor.blueMaterial.color = new Color(0, 0, 0.4f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0, 0, 0.4f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎衬衫1"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0, 0, 0.7f);
                    teamColor.blueMaterial.color = new Color(0, 00, 00.7f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0, 0, 0.5f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎腰带1"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                    teamColor.blueMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.75f, 0.5f, 0.25f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("埃里汎腰带"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                    teamColor.blueMaterial.color = new Color(0.75f, 0.5f, 0.25f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.75f, 0.5f, 0.25f);
                    }
                }
            }
            // 雷格森's hair is set to white (1, 1, 1) in both team and renderer materials.
            if (cloth == MyPool.GetObject("雷格森头发"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(1f, 1f, 1f);
                    teamColor.blueMaterial.color = new Color(1f, 1f, 1f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(1f, 1, 1);
                    }
                }
            }
            if (cloth == MyPool.GetObject("雷格森手套"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.380392f, 0.309804f, 0f);
                    teamColor.blueMaterial.color = new Color(0.380392f, 0.309804f, 0f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.380392f, 0.309804f, 0f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("雷格森鞋子"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.380392f, 0.309804f, 0f);
                    teamColor.blueMaterial.color = new Color(0.380392f, 0.309804f, 0f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.380392f, 0.309804f, 0f);
                    }
                }
            }
            if (cloth == MyPool.GetObject("雷格森裤子"))
            {
                foreach (TeamColor teamColor in cloth.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0.380392f, 0.309804f, 0f);
                    teamColor.blueMaterial.color = new Color(0.380392f, 0.309804f, 0f);
                }
                foreach (Renderer ren in cloth.GetComponentsInChildren<Renderer>())
                {
                    foreach (Material mat in ren.materials)
                    {
                        mat.color = new Color(0.380392f, 0.309804f, 0f);
                    }
                }
            }
        }
		
		public static void SetAllGameObject(GameObject all, LandfallUnitDatabase db)
		{
		}
		
		
		/// <summary>
		/// Assigns the blueprint's Riders field by name through the SLMA helper. Renaming the field
		/// breaks this line, and the compiler will not catch it.
		/// </summary>
		public static void rider(UnitBlueprint unit, UnitBlueprint[] riders) => SLMA.s.SetField<UnitBlueprint>(unit, "Riders", riders
            );
		/// <summary>
		/// Loads an embedded resource as a sprite. The name must match the manifest resource name
		/// exactly; if it does not, the stream is null and the code throws.
		/// </summary>
		public static Sprite GetStreamSprite(string name)
		{
			// GetExecutingAssembly is the assembly containing this class, so only resources
			// compiled into it are found. The using block disposes the stream once the bytes are
			// read, before the sprite is built.
			using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
			{
				// 4×4 is only a starting size. LoadImage resizes the texture to the image's real
				// dimensions.
				Texture2D texture = new Texture2D(4, 4);
				// The buffer is sized from the stream's Length, which needs a stream that reports
				// its length.
				byte[] bytes = new byte[manifestResourceStream.Length];
				manifestResourceStream.Read(bytes, 0, (int)manifestResourceStream.Length);
				// LoadImage decodes PNG or JPG bytes into the texture, and the resource names
				// passed in Init all end in .png.
				texture.LoadImage(bytes);
				// The sprite covers the whole texture, with the pivot at its centre (0.5, 0.5).
				return Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			}
		}
	}
}
