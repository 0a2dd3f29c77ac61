/// <summary>
/// Characters an item or a slot is for: a role (striker, goalkeeper) and a gender, combined as
/// flags, so an item matches a character when they share any flag.
/// </summary>
[System.Flags]
public enum CharacterFilterFlag
{
	None = 0,
	Striker = 1,
	Goalkeeper = 2,
	Male = 4,
	Female = 8,
	All = Striker | Goalkeeper | Male | Female
}
