// Stands in for the host game, which can't be had here: only the types and members that the
// plug-in uses, in the namespaces that it imports.
using System;
using System.Collections.Generic;
using Landfall.TABS.AI.Components.Modifiers;
using UnityEngine;

namespace Landfall.TABS
{
    public enum Team { Red, Blue }

    public class LandfallUnitDatabase
    {
        static readonly LandfallUnitDatabase database = new LandfallUnitDatabase();
        public List<Faction> Factions = new List<Faction>();
        public List<UnitBlueprint> Units = new List<UnitBlueprint>();

        public static LandfallUnitDatabase GetDatabase() => database;
    }

    public class EntityInfo
    {
        public string Name;
        public Sprite Icon;
    }

    public class Faction : ScriptableObject
    {
        public EntityInfo Entity = new EntityInfo();
        public Color m_FactionColor;
        public int index;
        public List<UnitBlueprint> Units = new List<UnitBlueprint>();
    }

    public class UnitBlueprint : ScriptableObject
    {
        public EntityInfo Entity = new EntityInfo();
        public int cost;
        public float health = 100f;
        public float massMultiplier = 1f;
        public float sizeMultiplier = 1f;
        public float damageMultiplier = 1f;
        public List<IMovementComponent> MovementComponents = new List<IMovementComponent>();
        public bool holdinigWithTwoHands;
        public GameObject UnitBase;
        public GameObject RightWeapon;
        public GameObject LeftWeapon;
        public GameObject[] m_props = new GameObject[0];
        public GameObject[] objectsToSpawnAsChildren = new GameObject[0];
        public UnitBlueprint[] Riders = new UnitBlueprint[0];

        // Arms that hand of the unit with a new copy of the weapon; a null weapon leaves it empty.
        // The team, the settings, the list and the flag change nothing here.
        public void SetWeapon(Unit unit, Team team, GameObject weapon, object settings, HoldingHandler.HandType hand, Quaternion rotation, List<GameObject> spawned, bool flag)
        {
            WeaponItem held = weapon ? UnityEngine.Object.Instantiate(weapon, unit.transform.position, rotation, unit.transform).GetComponent<WeaponItem>() : null;
            if (hand == HoldingHandler.HandType.rightHand) unit.holdingHandler.rightObject = held;
            else unit.holdingHandler.leftObject = held;
        }
    }

    public class Unit : MonoBehaviour
    {
        public HoldingHandler holdingHandler;
        public UnitBlueprint unitBlueprint;
        public Team Team;
        public DataHandler data;
        public AI.UnitAPI api;
    }

    public class HoldingHandler : MonoBehaviour
    {
        public enum HandType { rightHand, leftHand }

        public enum HandActivity { idle, canAttack }

        public WeaponItem rightObject, leftObject;
        public HandActivity rightHandActivity, leftHandActivity;

        public void LetGoOfAll()
        {
            rightObject = null;
            leftObject = null;
        }
    }

    public class DataHandler : MonoBehaviour
    {
        public Rigidbody mainRig;
        public WeaponHandler weaponHandler;
    }

    public class WeaponHandler : MonoBehaviour
    {
        public GameObject fistRefernce;
    }

    public abstract class Move : MonoBehaviour
    {
        public abstract void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData);
    }

    public class Explosion : MonoBehaviour
    {
        public float damage = 10f, radius = 1f;
        public bool ignoreTeamMates;
    }

    public class UnitEffectBase : MonoBehaviour { }

    public class DamageOverTimeEffect : UnitEffectBase
    {
        public float damageMultiplier = 1f, effectTime = 1f;
    }

    public class PlaySoundEffect : MonoBehaviour { }

    public class WeaponItem : MonoBehaviour { }

    public class MeleeWeapon : MonoBehaviour
    {
        public float internalCooldown = 1f;
    }

    public class RangeWeapon : MonoBehaviour
    {
        public float internalCooldown = 1f, internalCounter, maxRange = 10f, spread;
        public int numberOfObjects = 1;
        public GameObject ObjectToSpawn;
    }

    public class MeleeWeaponSpawn : MonoBehaviour
    {
        public GameObject objectToSpawn;
    }

    public class ProjectileHit : MonoBehaviour
    {
        public ObjectToSpawn[] objectsToSpawn = new ObjectToSpawn[0];
    }

    [Serializable]
    public class ObjectToSpawn
    {
        public GameObject objectToSpawn;
    }

    public class DodgeMove : MonoBehaviour
    {
        public float forceMultiplier = 1f, maxRange = 1f;
    }

    public class SpawnObject : MonoBehaviour
    {
        public GameObject objectToSpawn, spawnerProjecile;
        public int numberToSpawn = 1;
        public float spread;
    }

    public class BlockMove : MonoBehaviour { }

    public class Cost : MonoBehaviour { }

    public class Wings : MonoBehaviour { }

    public class ReaperWings : MonoBehaviour { }

    public class CharacterItem : MonoBehaviour { }

    public class PropItem : CharacterItem { }

    public class TeamColor : MonoBehaviour
    {
        public Material redMaterial, blueMaterial;
    }

    public class EyeSpawner : MonoBehaviour
    {
        public GameObject eyeObject;
    }

    public class MoveTransform : MonoBehaviour
    {
        public Vector3 velocity;
    }

    public class SpellTarget : MonoBehaviour
    {
        public Rigidbody rig;
    }

    public class MoveTransformMissile : MonoBehaviour
    {
        public Transform upTarget;
        public AnimationCurve upForceOverRange, upForceOverTimes, dragOverTime, forceOverTime;
    }
}

namespace Landfall.TABS.AI
{
    public class UnitAPI : MonoBehaviour
    {
        private bool m_isRangedUnit;

        // The unit's state as the game's AI reads it, brought up to date by UpdateECSValues.
        public bool IsRangedInAI { get; private set; }

        public void UpdateECSValues() => IsRangedInAI = m_isRangedUnit;
    }
}

namespace Landfall.TABS.AI.Components
{
    public class ConditionalEvent : MonoBehaviour
    {
        public ConditionalEventEntry[] events = new ConditionalEventEntry[0];
    }

    [Serializable]
    public class ConditionalEventEntry
    {
        public Condition.EventCondition[] conditions = new Condition.EventCondition[0];
    }
}

namespace Landfall.TABS.AI.Components.Condition
{
    [Serializable]
    public class EventCondition
    {
        public enum ConditionType { Chance }

        public ConditionType conditionType;
        public float value, counter;
    }
}

namespace Landfall.TABS.AI.Components.Modifiers
{
    public interface IMovementComponent { }

    [Serializable]
    public class NeverStopRunning : IMovementComponent { }

    [Serializable]
    public class KeepRangedDistance : IMovementComponent { }
}

namespace Landfall.TABS.UnitEditor
{
    public class SpecialAbility : MonoBehaviour { }
}

namespace Landfall.Modding
{
    public class ExplosionAddEffect : MonoBehaviour
    {
        public Landfall.TABS.UnitEffectBase EffectPrefab;
    }
}
