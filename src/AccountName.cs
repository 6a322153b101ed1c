/// <summary>
/// Seven account names with explicit values 0 through 6.
/// </summary>
public enum AccountName
{
	JalvaNex = 0,
	GarleTec = 1,
	BrameFen = 2,
	TalriZa = 3,
	BrataLio = 4,
	SelvaLin = 5,
	RenbeBex = 6
}
