// Stand-in for the openSAFETY network: the value that each drive sends,
// by (profile, instance, function set). The blocks read it; the start and the tests fill it.
namespace AMP
{
	public static class oS
	{
		public static Dictionary<(byte, short, byte), int> ProfileIN = new Dictionary<(byte, short, byte), int>();
	}
}
