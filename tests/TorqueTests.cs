/*
 * Checks the torque block's outputs for profile 1 drive values on function sets 14 and 15, through
 * Run, which fills the shared table, cold-starts the block, sets its inputs and runs one cycle.
 */
using AMP;
using Blocks;
using Xunit;

public class TorqueTests
{
	static SF_oS_MOTION_Data_Torque Run(bool activate, short axis, int? set14, int? set15)
	{
		// The table is static, so without this, entries from an earlier test would leak in.
		oS.ProfileIN.Clear();
		if (set14 != null)
		{
			oS.ProfileIN[(1, axis, 14)] = set14.Value;
		}
		if (set15 != null)
		{
			oS.ProfileIN[(1, axis, 15)] = set15.Value;
		}
		SF_oS_MOTION_Data_Torque torque = new SF_oS_MOTION_Data_Torque();
		torque.__coldstart();
		torque.Activate = activate;
		torque.S_AxisID = axis;
		torque.__SF_oS_MOTION_Data_Torque();
		return torque;
	}

	static (bool, int, bool, bool, ushort) Outputs(SF_oS_MOTION_Data_Torque torque)
	{
		return (torque.Ready, torque.S_Torque_4Byte, torque.S_Is4Byte, torque.Error, torque.DiagCode);
	}

	[Fact]
	public void Reads2ByteTorque()
	{
		Assert.Equal((true, -1200, false, false, (ushort)0x8000), Outputs(Run(true, 3, -1200, null)));
	}

	[Fact]
	public void Reads4ByteTorque()
	{
		Assert.Equal((true, 70000, true, false, (ushort)0x8000), Outputs(Run(true, 3, null, 70000)));
	}

	[Theory]
	[InlineData(3, 5, 7)]
	[InlineData(3, null, null)]
	[InlineData(-1, 5, null)]
	public void FlagsBadSetup(int axis, int? set14, int? set15)
	{
		// Both sets, neither set, or a negative axis all give Error, 0xC001 and torque 0.
		Assert.Equal((true, 0, false, true, (ushort)0xC001), Outputs(Run(true, (short)axis, set14, set15)));
	}

	[Fact]
	public void IdleAfterColdstart()
	{
		// An inactive block gives all zero even though set 14 holds 5.
		Assert.Equal((false, 0, false, false, (ushort)0), Outputs(Run(false, 3, 5, null)));
	}
}
