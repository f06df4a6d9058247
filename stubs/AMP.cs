// Stand-in for the AMP runtime that runs these safety blocks: only what the blocks use.
namespace AMP
{
	public enum FieldType
	{
		VAR_INPUT,
		VAR_OUTPUT,
		LOCAL,
		FB_INSTANCE,
		CONST
	}

	public class __Field : Attribute
	{
		public FieldType Type;

		public __Field(FieldType type, int value, int id, int index, bool retain)
		{
			Type = type;
		}
	}

	public static class ACTF
	{
		public static T __ACTF<T>(bool select, T a, T b)
		{
			return select ? a : b;
		}
	}
}
