/*
 * Rearms the unit at the root of this hierarchy as a melee unit: it drops and destroys both held
 * weapons, puts Sword_Curved in the right hand and the blueprint's LeftWeapon in the left, and
 * lets both hands attack. DoMove ignores its target arguments and simply runs Call.
 */
using System.Collections.Generic;
using Landfall.TABS;
using Landfall.TABS.AI;
using SLMA;
using UnityEngine;

public class HuskarlSwap : Move
{

    public GameObject Sword_Curved;

    public void Call()
    {
        var unit = transform.root.GetComponent<Unit>();
        // If the root has no Unit, nothing happens.
        if (unit)
        {

            var Rweapon = unit.holdingHandler.rightObject;
            var Lweapon = unit.holdingHandler.leftObject;
            unit.holdingHandler.LetGoOfAll();
            // Each weapon is destroyed half a second after being let go, and only if that hand
            // held one.
            if (Rweapon != null) Destroy(Rweapon.gameObject, 0.5f);
            if (Lweapon != null) Destroy(Lweapon.gameObject, 0.5f);
            unit.unitBlueprint.SetWeapon(unit, unit.Team, Sword_Curved, null, HoldingHandler.HandType.rightHand, unit.data.mainRig.transform.rotation, new List<GameObject>(), false);
            unit.unitBlueprint.SetWeapon(unit, unit.Team, unit.unitBlueprint.LeftWeapon, null, HoldingHandler.HandType.leftHand, unit.data.mainRig.transform.rotation, new List<GameObject>(), false);
            unit.holdingHandler.rightHandActivity = HoldingHandler.HandActivity.canAttack;
            unit.holdingHandler.leftHandActivity = HoldingHandler.HandActivity.canAttack;
            unit.data.weaponHandler.fistRefernce = null;
            // Replaces the blueprint's movement components with a single NeverStopRunning.
            unit.unitBlueprint.MovementComponents = new List<Landfall.TABS.AI.Components.Modifiers.IMovementComponent>()
            {
               new Landfall.TABS.AI.Components.Modifiers.NeverStopRunning
                {
                }
            };
            // Writes false into the API's m_isRangedUnit field by name, then refreshes the API's
            // ECS values so the change is applied.
            SLMA.s.SetField<Landfall.TABS.AI.UnitAPI>(unit.api, "m_isRangedUnit", false);
            unit.api.UpdateECSValues();
        }
    }

    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        Call();
    }
}
