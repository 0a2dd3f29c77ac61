/// <summary>
/// Characters an item or a slot is for, one flag for each character the player dresses, in the
/// order of their slots (2 to 5). A role or a gender is the union of its characters, so an item
/// matches a character when they share any flag, and a role masked with a gender is one character.
/// </summary>
[System.Flags]
public enum CharacterFilterFlag
{
	None = 0,
	MaleStriker = 1,
	MaleGoalkeeper = 2,
	FemaleStriker = 4,
	FemaleGoalkeeper = 8,
	Striker = MaleStriker | FemaleStriker,
	Goalkeeper = MaleGoalkeeper | FemaleGoalkeeper,
	Male = MaleStriker | MaleGoalkeeper,
	Female = FemaleStriker | FemaleGoalkeeper,
	All = Striker | Goalkeeper
}
