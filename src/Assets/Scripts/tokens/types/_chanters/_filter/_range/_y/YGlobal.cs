using UnityEngine;

namespace Tokens {
	internal class YGlobalToken : ChanterToken {
		public const string signature = "(chanters) mormhaei";

		public YGlobalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return new Vector3(0, 0, 1000000f);
		}

	}
}
