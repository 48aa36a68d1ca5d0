using UnityEngine;

namespace Tokens {
	internal class XLocalToken : ChanterToken {
		public const string signature = "(chanters) morm";

		public XLocalToken() {

		}

		public override Vector3 GetPosition(ChantContext context, Chanter fOR)
		{
			return fOR.transform.TransformPoint(new Vector3(1, 0, 0));
		}

	}
}
