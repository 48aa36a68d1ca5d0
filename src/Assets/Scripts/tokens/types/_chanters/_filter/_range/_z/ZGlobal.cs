/*
 * "mormhaei" selects no chanters, but reports a point a million units along world +Z as its
 * position.
 */
using UnityEngine;

namespace Tokens {
	internal class ZGlobalToken : ChanterToken {
		public const string signature = "(chanters) mormhaei";

		public ZGlobalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return new Vector3(0, 0, 1000000f);
		}

	}
}
