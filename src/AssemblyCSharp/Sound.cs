/*
 * An empty class with only a parameterless constructor and no state.
 */
using UnityEngine;
namespace AssemblyCSharp
{
	public class Sound
	{
		public Sound ()
		{
		}
	}
}
