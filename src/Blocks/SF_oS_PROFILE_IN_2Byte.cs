/*
 * Reads a drive value from the shared oS.ProfileIN table by profile, instance and function set and
 * gives it out as 16 bits with status flags; __coldstart must run before the inputs are set and
 * before the cycle method.
 */
using AMP;


namespace Blocks
{
	public class SF_oS_PROFILE_IN_2Byte
	{
		[__Field(FieldType.VAR_INPUT, 0, 0, 0, false)]
		public bool Activate;
		[__Field(FieldType.VAR_INPUT, 0, 0, 0, false)]
		public byte S_ProfileID;
		[__Field(FieldType.VAR_INPUT, 0, 0, 0, false)]
		public short S_InstanceID;
		[__Field(FieldType.VAR_INPUT, 0, 0, 0, false)]
		public byte S_FunctionSetID;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public bool Ready;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public short S_VendorIN_2Byte;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public bool Error;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public ushort DiagCode;

		public void __coldstart()
		{
			Activate = false;
			DiagCode = 0;
			Error = false;
			Ready = false;
			S_FunctionSetID = 0;
			// A negative instance makes an active block report Error, so the instance must be set
			// before activating.
			S_InstanceID = -1;
			S_ProfileID = 0;
			S_VendorIN_2Byte = 0;
		}

		public void __SF_oS_PROFILE_IN_2Byte()
		{
			bool sent = oS.ProfileIN.TryGetValue((S_ProfileID, S_InstanceID, S_FunctionSetID), out int value);
			Ready = Activate;
			Error = Activate & S_InstanceID < 0;
			// Error gives 0xC001; otherwise an active block gives 0x8000 if the key was found and
			// 0x8001 if not, and an inactive one gives 0.
			DiagCode = ACTF.__ACTF<ushort>(Error, 0xC001, ACTF.__ACTF<ushort>(Activate, ACTF.__ACTF<ushort>(sent, 0x8000, 0x8001), 0));
			// The cast keeps only the low 16 bits, so 70000 gives 4464.
			S_VendorIN_2Byte = ACTF.__ACTF<short>(Activate & !Error, (short)value, 0);
		}
	}
}
