/*
 * Runs the mod's whole setup once, in Awake. After an optional message box, it fetches the unit
 * database and passes it to UManager.Init. It then hands every loaded GameObject to UManager
 * setters chosen by the components that object carries. The checks are separate ifs, so one object
 * can reach several setters.
 */
using BepInEx;
using Landfall.TABS;
using UnityEngine;

namespace 王国保卫战
{
    [BepInPlugin("org.bepinex.plugins.Dalnoria", "Dalnoria", "1.0.0")]
    public class Main : BaseUnityPlugin
    {
        

            public LandfallUnitDatabase db;

            public void Awake()
            {
            // Shown only when UManager.是否弹窗 is true; Show blocks until the box is closed, so setup
            // waits for the user.
            if (UManager.是否弹窗) System.Windows.Forms.MessageBox.Show("本模组为" + UManager.可修改作者 + "制作" +
                            "\r\n模组名字为" + UManager.可修改模组名字, "SLMA", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                            System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);

            Debug.Log("Loaded " + UManager.可修改模组名字 + ".....");

            LandfallUnitDatabase db = LandfallUnitDatabase.GetDatabase();

            // The returned instance is discarded.
            SLMALoader.GetInstance();

            UManager.Init(db);
            Debug.Log("Loaded " + UManager.可修改模组名字 + "............");

            // FindObjectsOfTypeAll also returns inactive objects and loaded assets such as
            // prefabs, not just objects in the open scene.
            GameObject[] objects = Resources.FindObjectsOfTypeAll<GameObject>();
                for (int i = 0; i < objects.Length; i++)
                {
                    if (objects[i].GetComponent<Explosion>())
                    {
                        UManager.SetExplosion(objects[i]);
                        Debug.Log("SAFE,It's a Explosion");
                    }
                    if (objects[i].GetComponent<WeaponItem>())
                    {
                        // GetComponent yields null for whichever of MeleeWeapon or RangeWeapon is
                        // absent, so SetWeapon can receive null for either.
                        UManager.SetWeapon(objects[i], objects[i].GetComponent<MeleeWeapon>(), objects[i].GetComponent<RangeWeapon>(), db);
                        Debug.Log("SAFE,It's a Weapon");
                    }
                    if (objects[i].GetComponent<ProjectileHit>())
                    {
                        UManager.SetProjectile(objects[i], objects[i].GetComponent<ProjectileHit>(), db);
                        Debug.Log("SAFE,It's a Projectile");
                    }
                    if (objects[i].GetComponent<PlaySoundEffect>())
                    {
                        UManager.SetEffects(objects[i]);
                        Debug.Log("SAFE,It's a Effect");
                    }
                    if (objects[i].GetComponent<Unit>())
                {
                    UManager.SetUnits(objects[i].GetComponent<Unit>(), db);
                    Debug.Log("SAFE,It's a Unit");

                }
                    if (objects[i].GetComponent<Landfall.TABS.UnitEditor.SpecialAbility>())
                    {
                        // Only SpawnObject is searched in children; the other move components must
                        // sit on the ability object itself or are passed as null.
                        UManager.SetCombatMove(objects[i], objects[i].GetComponent<DodgeMove>(), objects[i].GetComponent<BlockMove>(), objects[i].GetComponentInChildren<SpawnObject>(), objects[i].GetComponent<Cost>(), objects[i].GetComponent<Wings>(), objects[i].GetComponent<ReaperWings>(), db);
                        Debug.Log("SAFE,It's a CombatMove");
                    }
                    // The else below pairs with this check alone, so every object without PropItem
                    // has its name logged, even if an earlier branch matched it.
                    if (objects[i].GetComponent<PropItem>())
                    {
                        UManager.SetClothes(objects[i], objects[i].GetComponent<CharacterItem>(), objects[i].GetComponent<Renderer>(), objects[i].GetComponent<MeshRenderer>(), objects[i].GetComponent<SkinnedMeshRenderer>(), db);
                        Debug.Log("SAFE,It's a Clother");

                    }
                    else
                        Debug.Log(objects[i].name);
                    // Reached for every object, whichever branches above matched.
                    UManager.SetAllGameObject(objects[i], db);
                }

            // Searched separately after the GameObject loop, so SetBlueprint runs only once all
            // GameObject setters have finished.
            UnitBlueprint[] unitBlueprints = Resources.FindObjectsOfTypeAll<UnitBlueprint>();
            foreach (UnitBlueprint blueprint in unitBlueprints)
            {
                UManager.SetBlueprint(blueprint, db);
            }
                Debug.Log("Loaded " + UManager.可修改模组名字 + " Successfully");
            Debug.Log(UManager.可修改作者+ "祝您玩的愉快");
            Debug.Log(UManager.可修改作者 + " wished you a pleasant trip");
        }


    }
}
