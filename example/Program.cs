// Plays the game's part: loads the plugin, spawns Katarina and an enemy, throws a blade, checks each job.
using System;
using Katarina;
using RoR2;
using UnityEngine;

new GameObject().AddComponent<KatarinaPlugin>();
GameObject katarina = new GameObject();
KatarinaSkillBehaviour tracker = katarina.AddComponent<KatarinaSkillBehaviour>();
tracker.enable = false;
// Plays one frame on Katarina with enable cleared; the tracking check below expects the indicator
// to be inactive afterwards.
katarina.SendMessage("FixedUpdate");
GameObject enemy = new GameObject();
enemy.transform.position = new Vector3(20f, 0f, 0f);
CharacterBody body = enemy.AddComponent<CharacterBody>();
// The chained assignments link body, hurt box and health on one object, so the damage report's
// victim lookup finds this body.
HurtBox hurtBox = body.mainHurtBox = enemy.AddComponent<HurtBox>();
HealthComponent health = hurtBox.healthComponent = enemy.AddComponent<HealthComponent>();
BladeOrb blade = new BladeOrb { target = hurtBox, owner = katarina, speed = 40f, damage = 12f };
blade.Begin();
blade.OnArrival();
enemy.SendMessage("FixedUpdate");
int failed = 0;
void Check(string job, bool ok) {
	Console.WriteLine(job + (ok ? ": ok" : ": FAILED"));
	if (!ok) failed++;
}
Check("tracking", tracker.maxTrackingDistance == 35f && !tracker.indicator.active);
// 88 is the stub's starting health of 100 minus the blade's 12 damage; 0.5 is the 20-unit gap
// divided by speed 40.
Check("blade", blade.duration == 0.5f && health.health == 88f);
Check("mark", body.HasBuff(Prefabs.mark) && enemy.GetComponent<KatarinaMarkBehaviour>());
Console.WriteLine($"{3 - failed} passed, {failed} failed");
// The failure count becomes the exit code, so zero means all three checks passed.
return failed;
