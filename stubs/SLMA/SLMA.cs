// Stands in for the SLMA modding library, which can't be had here: a small working replacement
// with only the members that the plug-in calls.
using System.Collections.Generic;
using System.Reflection;
using Landfall.TABS;
using Landfall.TABS.UnitEditor;
using UnityEngine;

public class SLMALoader
{
    static SLMALoader instance;

    // What the game has loaded, by category and by each object's name.
    public static Dictionary<string, Dictionary<string, object>> SDic = new Dictionary<string, Dictionary<string, object>>();

    public static SLMALoader GetInstance()
    {
        if (instance != null) return instance;
        instance = new SLMALoader();
        foreach (GameObject asset in Resources.FindObjectsOfTypeAll<GameObject>())
            if (asset.transform.parent == null) File(SLMAcore.Categories.Of(asset), asset);
        foreach (Material material in Resources.FindObjectsOfTypeAll<Material>()) File("materials", material);
        foreach (Sprite sprite in Resources.FindObjectsOfTypeAll<Sprite>()) File("sprites", sprite);
        return instance;
    }

    static void File(string category, Object asset)
    {
        if (category == null) return;
        if (!SDic.ContainsKey(category)) SDic[category] = new Dictionary<string, object>();
        SDic[category][asset.name] = asset;
    }
}

public static class SLMATool
{
    // The second argument changes nothing here; the last is the faction's index.
    public static Faction CreateFaction(string name, object units, Sprite icon, int index)
    {
        var faction = new Faction { name = name, index = index };
        faction.Entity.Name = name;
        faction.Entity.Icon = icon;
        LandfallUnitDatabase.GetDatabase().Factions.Add(faction);
        return faction;
    }

    // The second argument changes nothing here.
    public static UnitBlueprint CreateUnit(string name, object baseUnit, Faction faction, Sprite icon)
    {
        var unit = new UnitBlueprint { name = name };
        unit.Entity.Name = name;
        unit.Entity.Icon = icon;
        faction.Units.Add(unit);
        LandfallUnitDatabase.GetDatabase().Units.Add(unit);
        return unit;
    }

    public static void UnitCost(UnitBlueprint unit, int cost) => unit.cost = cost;
}

namespace SLMAcore
{
    public static class Categories
    {
        // The category a loaded object is filed under, told by the parts it carries.
        public static string Of(GameObject asset)
        {
            if (asset.GetComponent<Unit>()) return "bases";
            if (asset.GetComponent<WeaponItem>()) return "weapons";
            if (asset.GetComponent<ProjectileHit>()) return "projectiles";
            if (asset.GetComponent<SpecialAbility>()) return "moves";
            if (asset.GetComponent<PropItem>()) return "clothes";
            if (asset.GetComponent<Explosion>()) return "explosions";
            if (asset.GetComponentInChildren<UnitEffectBase>() || asset.GetComponent<PlaySoundEffect>()) return "effects";
            return null;
        }
    }
}

namespace SLMA
{
    public static class s
    {
        // Sets the named field of the target, private ones too.
        public static void SetField<T>(T target, string fieldName, object value) =>
            typeof(T).GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}

namespace SLMA.UPool
{
    public static class MyPool
    {
        static readonly Dictionary<string, GameObject> pool = new Dictionary<string, GameObject>();

        public static GameObject AddObject(string key, GameObject original) => AddObject(key, original, false, HideFlags.None, null, 0, false);

        // Keeps a copy of the original, named by the key, under the key. The hide flags are kept on
        // the copy; the two bools, the fifth argument and the id change nothing here.
        public static GameObject AddObject(string key, GameObject original, bool keep, HideFlags hideFlags, object parent, int id, bool register)
        {
            GameObject copy = Object.Instantiate(original);
            copy.name = key;
            copy.hideFlags = hideFlags;
            pool[key] = copy;
            return copy;
        }

        // The copy kept under the key, or null where there is none.
        public static GameObject GetObject(string key) => pool.TryGetValue(key, out GameObject copy) ? copy : null;
    }
}
