/*
 * Shows a mark effect above a body, then removes itself after four seconds or once the body lacks
 * the mark buff; the effect is destroyed with it.
 */
using RoR2;
using UnityEngine;

namespace Katarina {
     class KatarinaMarkBehaviour : CharacterBody.ItemBehavior {
		GameObject markEffectPrefab = Assets.MainAssetBundle.LoadAsset<GameObject>("bladeMark");

		GameObject markEffectInstance;

		private float stopwatch;

		private void FixedUpdate() {
			stopwatch += Time.fixedDeltaTime;
            if (stopwatch >= 4f)
                Destroy(this);

            if(body) {
                // Created once, after a main hurtbox exists; parenting keeps it two units above
                // that hurtbox.
                if (body.mainHurtBox && !markEffectInstance) {
					markEffectInstance = Instantiate(markEffectPrefab);
					markEffectInstance.transform.SetParent(body.mainHurtBox.transform);
					markEffectInstance.transform.localPosition = new Vector3(0f, 2f, 0f);
                }

                if(!body.HasBuff(Prefabs.mark))
                    Destroy(this);
            }
		}
        private void OnDisable() {
            if(markEffectInstance)
                Destroy(markEffectInstance);
        }
    }
}
