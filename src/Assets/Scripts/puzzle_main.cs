/*
 * Holds the context passed through a token tree during a chant, which is the casting chanter, and
 * the base Token class.
 */
using UnityEngine;
using Tokens;

public class ChantContext
{
	public Chanter chanter;
	public ChantContext(Chanter chanter)
	{
		this.chanter = chanter;
	}
}

namespace Tokens {
	public class Token
	{
		public string name;
		/// <summary>
		/// Return-type string that MagicParser compares against argument types.
		/// </summary>
		public string type;
		
		public Token[] arguments;
		
		public Token() 
		{
		}

		public void SetArguments(Token[] args) 
		{
			arguments = args;
		}

		public virtual void Chant(ChantContext context)
		{
		}
	}
}
