// Stands in for the game's engine, the game, its plugin loader and R2API: only what the mod calls, kept plain.
// Effects, art and target search are not. SendMessage plays a frame, whose end removes what was destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RoR2;
using UnityEngine;

namespace UnityEngine {
	public class Object {
		bool destroyed;
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		public static void Destroy(Object o) => o.destroyed = true;
		/// <summary>
		/// Returns a fresh empty object rather than a copy of the original, unlike Unity.
		/// </summary>
		public static GameObject Instantiate(GameObject original) => new();
	}
	public class GameObject : Object {
		public Transform transform = new();
		List<MonoBehaviour> components = new();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake");
			Call(component, "OnEnable");
			return component;
		}
		public void SendMessage(string method) {
			components.ToList().ForEach(component => Call(component, method));
			components.Where(c => !c).ToList().ForEach(component => Call(component, "OnDisable"));
			components.RemoveAll(c => !c);
		}
		/// <summary>
		/// Only non-public instance methods are found, whereas Unity's SendMessage also reaches
		/// public ones.
		/// </summary>
		static void Call(MonoBehaviour component, string method) => component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
	}
	public class MonoBehaviour : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Transform {
		public Transform parent;
		public Vector3 position, localPosition;
		public void SetParent(Transform parent) => this.parent = parent;
	}
	public record struct Vector3(float x, float y, float z) { public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length(); }
	public static class Time { public const float fixedDeltaTime = 0.02f; }
	public class AssetBundle : Object {
		/// <summary>
		/// The path is ignored and a bundle is always returned, where Unity gives null if loading
		/// fails; LoadAsset likewise ignores the name instead of giving null for a missing asset.
		/// </summary>
		public static AssetBundle LoadFromFile(string path) => new();
		public T LoadAsset<T>(string name) where T : Object, new() => new T();
	}
}

namespace RoR2 {
	public enum DamageType { Generic }
	public enum DamageColorIndex { Default }
	public class DamageInfo {
		public GameObject attacker, inflictor;
		public float damage, procCoefficient;
		public DamageType damageType;
		public DamageColorIndex damageColorIndex;
		public Vector3 position;
		public bool rejected;
		internal HashSet<R2API.DamageAPI.ModdedDamageType> moddedDamageTypes = new();
	}
	public class DamageReport {
		public DamageInfo damageInfo;
		public CharacterBody victimBody;
	}
	public static class GlobalEventManager { public static Action<DamageReport> onServerDamageDealt; }
	public class HurtBox : MonoBehaviour { public HealthComponent healthComponent; }
	public class HealthComponent : MonoBehaviour {
		public float health = 100f;
		public void TakeDamage(DamageInfo damageInfo) {
			health -= damageInfo.damage;
			GlobalEventManager.onServerDamageDealt?.Invoke(new DamageReport { damageInfo = damageInfo, victimBody = GetComponent<CharacterBody>() });
		}
	}
	public class BuffDef { }
	public class CharacterBody : MonoBehaviour {
		public HurtBox mainHurtBox;
		HashSet<BuffDef> buffs = new();
		public bool HasBuff(BuffDef buff) => buffs.Contains(buff);
		/// <summary>
		/// The duration is ignored, so the buff never expires as it would in the game.
		/// </summary>
		public void AddTimedBuff(BuffDef buff, float duration) => buffs.Add(buff);
		public void AddItemBehavior<T>(int stack) where T : ItemBehavior, new() {
			if (!GetComponent<T>())
				gameObject.AddComponent<T>().body = this;
		}
		public class ItemBehavior : MonoBehaviour { public CharacterBody body; }
	}
	public class SkillLocator : MonoBehaviour { }
	public class Indicator {
		public bool active;
		public Indicator(GameObject owner, GameObject visualizerPrefab) { }
	}
	public class HuntressTracker : MonoBehaviour {
		public float maxTrackingDistance;
		public Indicator indicator;
		protected HurtBox trackingTarget;
		protected void OnEnable() => maxTrackingDistance = 60f;
		protected void FixedUpdate() { }
	}
	public class EffectData {
		public Vector3 origin;
		public float genericFloat;
		public void SetHurtBoxReference(HurtBox hurtBox) { }
	}
	public static class EffectManager {
		public static void SpawnEffect(GameObject prefab, EffectData effectData, bool transmit) { }
	}
}

namespace RoR2.Orbs {
	public class Orb {
		public Vector3 origin;
		public HurtBox target;
		public float duration;
		public float distanceToTarget => Vector3.Distance(origin, target.transform.position);
		public virtual void Begin() { }
		public virtual void OnArrival() { }
	}
}

namespace R2API {
	public static class DamageAPI {
		public class ModdedDamageType { }
		public static ModdedDamageType ReserveDamageType() => new();
		public static void AddModdedDamageType(DamageInfo damageInfo, ModdedDamageType type) => damageInfo.moddedDamageTypes.Add(type);
		public static bool HasModdedDamageType(DamageInfo damageInfo, ModdedDamageType type) => damageInfo.moddedDamageTypes.Contains(type);
	}
}

namespace BepInEx {
	public class BaseUnityPlugin : MonoBehaviour { }
	public class BepInPlugin : Attribute {
		public BepInPlugin(string GUID, string Name, string Version) { }
	}
}
