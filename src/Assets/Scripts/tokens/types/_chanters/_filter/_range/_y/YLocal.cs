/*
 * "hegi" reports the world position of one local unit along the frame chanter's up axis, so
 * Towards gives that chanter's up.
 */
using UnityEngine;

namespace Tokens {
	internal class YLocalToken : ChanterToken {
		public const string signature = "(chanters) hegi";

		public YLocalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return fOR.transform.TransformPoint(Vector3.up);
		}

	}
}
