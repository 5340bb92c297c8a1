/// <summary>
/// Kinds of news list item, from prize through boost, numbered 0 to 5.
/// </summary>
public enum NewsListItemType
{
	prize,
	mpFriends,
	mpLeague,
	promo,
	achievement,
	boost
}
