/*
 * "hup" pushes every chosen chanter straight up in world space with force 15.
 */
using UnityEngine;

namespace Tokens
{
	internal class UpthrustToken: ActionToken
	{
		public const string signature = "(action) hup chanters";
		
		public UpthrustToken() 
		{
		}

		public override void Chant(ChantContext context)
		{
			ChanterToken chanterToken = arguments[0] as ChanterToken;
			Chanter[] targets = chanterToken.GetChanters(context);

			foreach(Chanter target in targets) {
				Utils.PuntChanter(target, Vector3.up, 15f);
			}
		}
	}
}
