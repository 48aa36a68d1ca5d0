/*
 * "haei" selects no chanters, but reports a point a million units straight up as its position.
 */
using UnityEngine;

namespace Tokens {
	internal class SkyToken : ChanterToken {
		public const string signature = "(chanters) haei";

		public SkyToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return new Vector3(0, 1000000f, 0);
		}

	}
}
