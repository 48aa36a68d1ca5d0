/*
 * "gorg" reports the world position of one local unit along the frame chanter's forward axis, so
 * Towards gives its forward.
 */
using UnityEngine;

namespace Tokens {
	internal class ZLocalToken : ChanterToken {
		public const string signature = "(chanters) gorg";

		public ZLocalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return fOR.transform.TransformPoint(Vector3.forward);
		}

	}
}
