/*
 * "ema" selects only the casting chanter, so its averaged position is the caster's position.
 */
using UnityEngine;

namespace Tokens {
	internal class SelfToken: ChanterToken
	{
		public const string signature = "(chanters) ema";
		
		public SelfToken()
		{
		}

		public override Chanter[] GetChanters(ChantContext context)
		{
			return new Chanter[] { context.chanter };
		}
	}
}
