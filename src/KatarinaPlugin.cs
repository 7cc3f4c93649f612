/*
 * Sets up the mod when the plugin wakes. It loads the "katarina" asset bundle from beside the
 * mod's assembly, reserves a modded damage type, creates the mark buff and loads the indicator
 * prefab into static fields. A server damage handler then marks each victim of damage carrying
 * that type. These fields must be filled before any blade lands, because the handler reads them.
 */
using System.IO;
using BepInEx;
using R2API;
using RoR2;
using UnityEngine;

namespace Katarina {
	[BepInPlugin("katarina", "Katarina", "1.0.0")]
	class KatarinaPlugin : BaseUnityPlugin {
		private void Awake() {
			Assets.MainAssetBundle = AssetBundle.LoadFromFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "katarina"));
			Prefabs.blink = DamageAPI.ReserveDamageType();
			Prefabs.mark = new BuffDef();
			Prefabs.katarinaIndicator = Assets.MainAssetBundle.LoadAsset<GameObject>("katarinaIndicator");
			// A blade hit marks its victim for 4 s.
			GlobalEventManager.onServerDamageDealt += report => {
				if (DamageAPI.HasModdedDamageType(report.damageInfo, Prefabs.blink)) {
					report.victimBody.AddTimedBuff(Prefabs.mark, 4f);
					report.victimBody.AddItemBehavior<KatarinaMarkBehaviour>(1);
				}
			};
		}
	}

	static class Assets {
		public static AssetBundle MainAssetBundle;
	}

	static class Prefabs {
		public static DamageAPI.ModdedDamageType blink;
		public static BuffDef mark;
		public static GameObject katarinaIndicator;
	}
}
