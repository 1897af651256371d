/// <summary>
/// Physic material kinds with implicit values 0 to 2 and no Max member.
/// </summary>
public enum PhysicMaterialType
{
	None=0,
	Field,
	FieldEdge,
}
