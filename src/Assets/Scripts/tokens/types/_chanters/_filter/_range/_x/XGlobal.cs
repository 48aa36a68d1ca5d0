/*
 * "rhohaei" selects no chanters, but reports a point a million units along world +X as its
 * position.
 */
using UnityEngine;

namespace Tokens {
	internal class XGlobalToken : ChanterToken {
		public const string signature = "(chanters) rhohaei";

		public XGlobalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return new Vector3(1000000f, 0, 0);
		}

	}
}
