/*
 * Tracks a target like the huntress tracker but with its own indicator, a 35-unit range, and a
 * flag that shows or hides the indicator.
 */
using UnityEngine;
using RoR2;

namespace Katarina {
	class KatarinaSkillBehaviour : HuntressTracker {
        public SkillLocator skillLocator;

        public bool canExecute = true;

        public bool enable = true;

        public new bool target => trackingTarget;

        private void Awake() {
            indicator = new Indicator(base.gameObject, Prefabs.katarinaIndicator);
        }

        private void OnEnable() {
            base.OnEnable();
            this.maxTrackingDistance = 35f;
            skillLocator = GetComponent<SkillLocator>();
        }

        private void FixedUpdate() {
            base.FixedUpdate();
            // Reapplied every physics step, so toggling enable takes effect on the next step.
            indicator.active = enable;
        }
	}
}
