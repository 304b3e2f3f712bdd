/// <summary>
/// Script whose incomplete member declaration makes compilation fail, so Run throws.
/// </summary>
class Bad
{
	int
}
