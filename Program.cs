// The start: runs the torque block as the safety runtime does.
// dotnet run -- <axis> [<function set>=<value>]...
using System.Reflection;
using AMP;
using Blocks;

// args[0] is the axis. Each later "set=value" argument stores a value under profile 1 for that
// axis; an argument without '=' throws.
short axis = short.Parse(args[0]);
foreach (string sent in args.Skip(1))
{
	string[] pair = sent.Split('=');
	oS.ProfileIN[(1, axis, byte.Parse(pair[0]))] = int.Parse(pair[1]);
}
SF_oS_MOTION_Data_Torque torque = new SF_oS_MOTION_Data_Torque();
// Coldstart resets Activate and S_AxisID (to -1), so the inputs are set only after it.
torque.__coldstart();
torque.Activate = true;
torque.S_AxisID = axis;
torque.__SF_oS_MOTION_Data_Torque();
foreach (FieldInfo field in typeof(SF_oS_MOTION_Data_Torque).GetFields())
{
	if (field.GetCustomAttribute<__Field>()?.Type == FieldType.VAR_OUTPUT)
	{
		Console.WriteLine(field.Name + " = " + field.GetValue(torque));
	}
}
