/*
 * Reads one torque value for an axis through two safe profile input blocks: one is set up with
 * function set 14 and read through S_VendorIN_2Byte, the other with function set 15 and read
 * through S_VendorIN_4Byte. Each cycle passes Activate and S_AxisID to both child blocks and runs
 * them. Their DiagCode values are then compared to check that exactly one of two code patterns
 * holds. S_Is4Byte, S_Torque_4Byte, Error and DiagCode are derived from that check and from the
 * children's Error and Ready flags.
 */
using AMP;


namespace Blocks
{
	public class SF_oS_MOTION_Data_Torque
	{
        
		[__Field(FieldType.VAR_INPUT, 0, 0, 0, false)]
		public bool Activate;
		[__Field(FieldType.VAR_INPUT, 0, 0, 0, false)]
		public short S_AxisID;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public bool Ready;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public int S_Torque_4Byte;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public bool S_Is4Byte;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public bool Error;
		[__Field(FieldType.VAR_OUTPUT, 0, 0, 0, false)]
		public ushort DiagCode;
		[__Field(FieldType.LOCAL, 0, 0, 0, false)]
		public int FirstCall;
		[__Field(FieldType.FB_INSTANCE, 500, 193, 0, false)]
		public SF_oS_PROFILE_IN_2Byte SF_oS_PROFILE_IN_2Byte_1 = new SF_oS_PROFILE_IN_2Byte();
		[__Field(FieldType.FB_INSTANCE, 500, 194, 0, false)]
		public SF_oS_PROFILE_IN_4Byte SF_oS_PROFILE_IN_4Byte_1 = new SF_oS_PROFILE_IN_4Byte();

		[__Field(FieldType.CONST, 0, 0, 0, false)]
        		public static bool __CONST_BOOL_0 = false;
		[__Field(FieldType.CONST, 0, 0, 0, false)]
        		public static int __CONST_DINT_0 = 0;
		[__Field(FieldType.CONST, 0, 0, 0, false)]
        		public static bool __CONST_SAFEBOOL_0 = false;
		[__Field(FieldType.CONST, 1, 0, 0, false)]
        		public static byte __CONST_SAFEBYTE_1 = 1;
		[__Field(FieldType.CONST, 14, 0, 0, false)]
        		public static byte __CONST_SAFEBYTE_14 = 14;
		[__Field(FieldType.CONST, 15, 0, 0, false)]
        		public static byte __CONST_SAFEBYTE_15 = 15;
		[__Field(FieldType.CONST, 0, 0, 0, false)]
        		public static int __CONST_SAFEDINT_0 = 0;
		[__Field(FieldType.CONST, -1, 0, 0, false)]
        		public static short __CONST_SAFEINT_M1 = -1;
		[__Field(FieldType.CONST, 0, 0, 0, false)]
        		public static ushort __CONST_WORD_0 = 0;
		[__Field(FieldType.CONST, 32768, 0, 0, false)]
        		public static ushort __CONST_WORD_32768 = 32768;
		[__Field(FieldType.CONST, 32769, 0, 0, false)]
        		public static ushort __CONST_WORD_32769 = 32769;
		[__Field(FieldType.CONST, 49153, 0, 0, false)]
        		public static ushort __CONST_WORD_49153 = 49153;

		
		/// <summary>
		/// Resets the inputs and outputs to their constant start values, with S_AxisID set to -1.
		/// It then cold-starts both child blocks so their state is reset together with this
		/// block's.
		/// </summary>
		public void __coldstart()
		{
			Activate = __CONST_BOOL_0;
			DiagCode = __CONST_WORD_0;
			Error = __CONST_BOOL_0;
			FirstCall = __CONST_DINT_0;
			Ready = __CONST_BOOL_0;
			S_AxisID = __CONST_SAFEINT_M1;
			S_Is4Byte = __CONST_SAFEBOOL_0;
			S_Torque_4Byte = __CONST_SAFEDINT_0;
			SF_oS_PROFILE_IN_2Byte_1.__coldstart();
			SF_oS_PROFILE_IN_4Byte_1.__coldstart();
        		}

		/// <summary>
		/// The 2-byte child runs before the 4-byte child. Both must finish before the checks below,
		/// because those checks read each child's DiagCode, Error, Ready and value outputs.
		/// </summary>
		public void __SF_oS_MOTION_Data_Torque()
		{
            bool errorActive = false;
            bool anyError = false;
            bool only4ByteActive = false;
			ushort diagInactive = __CONST_WORD_32769;
			ushort diagActive = ACTF.__ACTF(Activate, __CONST_WORD_32768, __CONST_WORD_0);
			SF_oS_PROFILE_IN_2Byte_1.Activate = Activate;
            SF_oS_PROFILE_IN_2Byte_1.S_ProfileID = __CONST_SAFEBYTE_1;
            SF_oS_PROFILE_IN_2Byte_1.S_InstanceID = S_AxisID;
            SF_oS_PROFILE_IN_2Byte_1.S_FunctionSetID = __CONST_SAFEBYTE_14;
            SF_oS_PROFILE_IN_2Byte_1.__SF_oS_PROFILE_IN_2Byte();
			ushort diag4Byte;
			ushort diag2Byte = SF_oS_PROFILE_IN_2Byte_1.DiagCode;
			SF_oS_PROFILE_IN_4Byte_1.Activate = Activate;
            SF_oS_PROFILE_IN_4Byte_1.S_ProfileID = __CONST_SAFEBYTE_1;
            SF_oS_PROFILE_IN_4Byte_1.S_InstanceID = S_AxisID;
            SF_oS_PROFILE_IN_4Byte_1.S_FunctionSetID = __CONST_SAFEBYTE_15;
            SF_oS_PROFILE_IN_4Byte_1.__SF_oS_PROFILE_IN_4Byte();
			diag4Byte = SF_oS_PROFILE_IN_4Byte_1.DiagCode;
			// For example, diag2Byte equal to 32769 and diag4Byte equal to diagActive sets
			// only4ByteActive to true.
			only4ByteActive = (diagInactive == diag2Byte)&(diagActive == diag4Byte);
			// In C#, & binds tighter than ^, so the XOR compares only4ByteActive with the mirrored
			// pattern. If both patterns hold or neither does, anyError is true. An Error from
			// either child also forces anyError to true.
			anyError = !(only4ByteActive ^ (diagInactive == diag4Byte)&(diagActive == diag2Byte))|(SF_oS_PROFILE_IN_2Byte_1.Error | SF_oS_PROFILE_IN_4Byte_1.Error);
			S_Is4Byte = ACTF.__ACTF(anyError, __CONST_SAFEBOOL_0, only4ByteActive);
			S_Torque_4Byte = ACTF.__ACTF(anyError, __CONST_SAFEDINT_0, ACTF.__ACTF(only4ByteActive, SF_oS_PROFILE_IN_4Byte_1.S_VendorIN_4Byte, SF_oS_PROFILE_IN_2Byte_1.S_VendorIN_2Byte));
			// Error stays false while Activate is false, even when anyError is true.
			errorActive = anyError & Activate;
			Error = errorActive;
			DiagCode = ACTF.__ACTF(errorActive, __CONST_WORD_49153, ACTF.__ACTF(SF_oS_PROFILE_IN_2Byte_1.Ready & SF_oS_PROFILE_IN_4Byte_1.Ready, __CONST_WORD_32768, __CONST_WORD_0));
			// Ready follows Activate directly and does not depend on the children's Ready flags.
			Ready = Activate;
        		}
	}
}
