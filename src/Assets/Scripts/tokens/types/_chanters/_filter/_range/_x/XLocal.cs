/*
 * "morm" reports the world position of one local unit along the frame chanter's right axis, so
 * Towards gives that chanter's right.
 */
using UnityEngine;

namespace Tokens {
	internal class XLocalToken : ChanterToken {
		public const string signature = "(chanters) morm";

		public XLocalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return fOR.transform.TransformPoint(Vector3.right);
		}

	}
}
