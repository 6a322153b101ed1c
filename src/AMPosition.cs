/// <summary>
/// Two placement choices, with Top as the default zero value.
/// </summary>
public enum AMPosition
{
	Top, Bottom
}
