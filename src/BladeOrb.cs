/*
 * Models a projectile that travels from an origin to a target hurtbox and damages that target on
 * arrival. Begin derives the flight time from distance and speed and spawns the visual effect with
 * that time, and OnArrival builds the damage using the owner, damage and proc values set before
 * launch.
 */
using RoR2;
using RoR2.Orbs;
using R2API;
using UnityEngine;

namespace Katarina
{
        class BladeOrb : Orb
        {
            public float speed;
            public float damage;
            internal GameObject owner;
            public GameObject orbEffect;
            public float procCoefficient;

            public override void Begin()
            {
                // Speed must be positive: for example, 30 units at speed 60 gives a 0.5 second
                // flight.
                this.duration = this.distanceToTarget / this.speed;


                EffectData effectData = new EffectData
                {
                    origin = this.origin,
                    genericFloat = this.duration,
                };
                // Links the effect to the target's hurtbox so the visual heads for that target.
                effectData.SetHurtBoxReference(this.target);
                EffectManager.SpawnEffect(this.orbEffect, effectData, true);
            }

            public override void OnArrival()
            {
                // The target can die or vanish during flight, so the hit is dropped if either
                // object is gone.
                if (this.target && this.target.healthComponent)
                {
                    DamageInfo damageInfo = new DamageInfo();
                    damageInfo.attacker = this.owner;
                    damageInfo.inflictor = this.owner;
                    damageInfo.damage = this.damage;
                    damageInfo.procCoefficient = this.procCoefficient;
                    damageInfo.damageType = DamageType.Generic;
                    damageInfo.damageColorIndex = DamageColorIndex.Default;
                    damageInfo.position = this.target.transform.position;
                    damageInfo.rejected = false;
                    // Tags the hit with the blink modded damage type so DamageAPI checks for that
                    // type match it.
                    DamageAPI.AddModdedDamageType(damageInfo, Prefabs.blink);

                    this.target.healthComponent.TakeDamage(damageInfo);
                }
            }
    }
}
