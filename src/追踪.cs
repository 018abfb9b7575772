/*
 * Makes a projectile home in on its SpellTarget's rig by adding to the root MoveTransform's
 * velocity each frame. Awake copies upTarget and the steering curves from the magic missile
 * prefab. Start picks a random spin rate and starting angle. Update then adds a pull toward the
 * target's predicted position and a push along the spinning upTarget, and subtracts drag, all
 * scaled by curves of time since start.
 */
using Landfall.TABS;
using Landfall.TABS.AI;
using Landfall.TABS.AI.Components;
using SLMA;
using SLMAcore;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[RequireComponent(typeof(MoveTransform), typeof(SpellTarget))]
public class 追踪 : MonoBehaviour
{
  private MoveTransform move;
  public Transform upTarget;
  public AnimationCurve upForceOverRange;
  public AnimationCurve upForceOverTimes;
  public AnimationCurve dragOverTime;
  public AnimationCurve forceOverTime;
  public float prediction;
  /// <summary>
  /// Spin speed of upTarget in degrees per second, drawn between minRot and maxRot.
  /// </summary>
  private float rot;
  /// <summary>
  /// Seconds accumulated since the first Update, used as the input to the over-time curves.
  /// </summary>
  private float counter;
  public float minRot = 300f;
  public float maxRot = 700f;
  public float drag = 15f;
  public float force = 50f;
  public float upForce = 200f;
  private SpellTarget target;

  private void Start()
  {
    this.rot = UnityEngine.Random.Range(this.minRot, this.maxRot);
    // Gives upTarget a random starting angle around the projectile's forward axis.
    this.upTarget.Rotate(this.transform.forward * UnityEngine.Random.Range(0.0f, 360f), Space.World);
    this.move = this.transform.root.GetComponent<MoveTransform>();
    this.target = this.transform.root.GetComponent<SpellTarget>();
  }

  private void Awake()
  {
        // Copies the curves and upTarget from the loaded magic missile prefab, so tuning matches
        // that projectile; this assumes the SLMA dictionary already holds it when the component
        // wakes.
        MoveTransformMissile component = ((GameObject)SLMALoader.SDic["projectiles"]["P_MagicMissile"]).GetComponent<MoveTransformMissile>();
        this.upTarget = component.upTarget;
        this.upForceOverRange = component.upForceOverRange;
        this.upForceOverTimes = component.upForceOverTimes;
        this.dragOverTime = component.dragOverTime;
        this.forceOverTime = component.forceOverTime;
    }

  private void Update()
  {
    this.counter += Time.deltaTime;
    // Without a rig, no forces are applied, but upTarget keeps spinning.
    if (this.target.rig)
    {
      float distance = Vector3.Distance(this.transform.position, this.target.rig.position);
      // Aims at where the target will be after prediction seconds, assuming its current velocity.
      this.move.velocity += ((this.target.rig.position + this.target.rig.velocity * this.prediction - this.transform.position).normalized * this.force * this.forceOverTime.Evaluate(this.counter) * Time.deltaTime);
      this.move.velocity += (this.upTarget.forward * this.upForce * this.upForceOverRange.Evaluate(distance) * this.upForceOverTimes.Evaluate(this.counter) * Time.deltaTime);
      // Removes the fraction drag × curve × deltaTime of the velocity; with drag 15, a curve value
      // of 1 and a 0.02 s frame, 30% is removed.
      this.move.velocity -= (this.move.velocity * this.drag * this.dragOverTime.Evaluate(this.counter) * Time.deltaTime);
    }
    this.upTarget.Rotate(this.transform.forward * this.rot * Time.deltaTime, Space.World);
  }
}
